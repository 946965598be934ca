/*
 * Commands that trigger splash item effects between table seats. Each public command passes an
 * item number and a self flag to LaunchWeapon or Play. Both require the local seat id and pick a
 * launcher and target seats through FindLauncherAndTarget. They then either aim a launch from the
 * local player or play the effect from another seat. Shrink and Expand toggle two nodes, and Awake
 * starts in the shrunk state.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace RALVEREL.Splash
{
    public class SplashCommands : MonoBehaviour
    {
        [SerializeField] SplashSystemBehaviour system;
        [SerializeField] GameObject nodeShrinked;
        [SerializeField] GameObject nodeExpanded;

        public void Bucket_FromElse()
        {
            LaunchWeapon(0, false);
        }

        public void FireRandomItem3Elsewhere()
        {
            Play(3, false);
        }

        public void Bucket_FromMe()
        {
            LaunchWeapon(0, true);
        }

        public void Shrink()
        {
            nodeShrinked.SetActive(true);
            nodeExpanded.SetActive(false);
        }

        public void FireItem0Elsewhere()
        {
            LaunchWeapon(0, false);
        }

        public void Punch_FromMe()
        {
            LaunchWeapon(3, true);
        }

        public void Cigar_FromMe()
        {
            LaunchWeapon(2, true);
        }

        public void FireRandomItem1Elsewhere()
        {
            Play(1, false);
        }

        public void FireItem1Elsewhere()
        {
            LaunchWeapon(1, false);
        }

        public void Egg_FromElse()
        {
            LaunchWeapon(1, false);
        }

        public void FireItem5Elsewhere()
        {
            LaunchWeapon(5, false);
        }

        public void Cigar_FromElse()
        {
            LaunchWeapon(2, false);
        }

        void Awake()
        {
            Shrink();
        }

        public void FireItem2FromMe()
        {
            LaunchWeapon(2, true);
        }

        /// <summary>
        /// Follows the same flow as LaunchWeapon and differs only in the target count it requests
        /// from FindLauncherAndTarget and in its error log text.
        /// </summary>
        void Play(int weaponId, bool self)
        {
            if (!system.TargetController.MySeatId.HasValue)
            {
                Debug.LogError("title_live_register");
                return;
            }

            var (launcher, targets) = FindLauncherAndTarget(UnityEngine.Random.Range(8, 0), self);
            if (launcher == null || targets == null)
            {
                return;
            }
            // For self, the launcher is the local seat, so only the targets are passed, after
            // ReadyLaunch. A null item id from the converter becomes the default value instead of
            // stopping the call.
            if (self)
            {
                system.ReadyLaunch(system.ItemIdConverter.Convert(weaponId).GetValueOrDefault());
                system.AimTargets(targets);
            }
            else
            {
                system.Play(system.ItemIdConverter.Convert(weaponId).GetValueOrDefault(), launcher.Value, targets);
            }
        }

        public void StopAll()
        {
            system.OnTerminate();
        }

        public void FireItem5FromMe()
        {
            LaunchWeapon(5, true);
        }

        public void Expand()
        {
            nodeShrinked.SetActive(false);
            nodeExpanded.SetActive(true);
        }

        public void Punch_FromElse()
        {
            LaunchWeapon(3, false);
        }

        public void FireRandomItem0FromMe()
        {
            Play(0, true);
        }

        (sbyte? launcher, List<sbyte> targets) FindLauncherAndTarget(int maxTargetCount, bool self)
        {
            var seatCount = system.TargetController.SeatCount;
            // With one seat or none there is nobody else to target, so both results are null and
            // the callers return without doing anything.
            if (seatCount <= 1)
            {
                return (null, null);
            }

            // Clamps the request into the range 2 to seatCount. For example, 6 seats and a request
            // of 5 stays at 5, which gives a launcher at index 0 plus four targets from indices 1
            // to 4. The lower bound of 2 guarantees at least one target.
            maxTargetCount = Math.Min(seatCount, Math.Max(2, maxTargetCount));
            var candidates = new sbyte[seatCount];
            for (sbyte i = 0; i < seatCount; i++)
            {
                candidates[i] = i;
            }

            SpriteScaleHelper.Shuffle(candidates, 3);
            var mySeatId = system.TargetController.MySeatId;
            // For self, the local seat must end up at index 0. It is swapped in from a later
            // position. If it is not found there, it is written to index 0 directly, which changes
            // nothing when it was already first.
            if (self)
            {
                var removedSelf = false;
                for (int i = 1, count = candidates.Length; i < count; i++)
                {
                    if (mySeatId == candidates[i])
                    {
                        removedSelf = true;
                        (candidates[0], candidates[i]) = (candidates[i], candidates[0]);
                        break;
                    }
                }

                if (!removedSelf)
                {
                    candidates[0] = mySeatId!.Value;
                }
            }
            else
            {
                // For another launcher, only index 0 is kept clear of the local seat, by swapping
                // it with index 1. The local seat can therefore still be one of the targets.
                if (candidates[0] == mySeatId)
                {
                    (candidates[0], candidates[1]) = (candidates[1], candidates[0]);
                }
            }

            var launcher = candidates[0];
            if (maxTargetCount == 0)
            {
                return (launcher, null);
            }

            var targets = new List<sbyte>();
            for (int i = 1; i < maxTargetCount; i++)
            {
                targets.Add(candidates[i]);
            }

            return (launcher, targets);
        }

        public void Egg_FromMe()
        {
            LaunchWeapon(1, true);
        }

        void LaunchWeapon(int weaponId, bool self)
        {
            if (!system.TargetController.MySeatId.HasValue)
            {
                Debug.LogError("MySeatId is not exist");
                return;
            }

            // Unity's int Random.Range excludes the upper bound, so this requests 2 to 5 seats in
            // total, counting the launcher.
            var (launcher, targets) = FindLauncherAndTarget(UnityEngine.Random.Range(2, 6), self);
            if (launcher == null || targets == null)
            {
                return;
            }

            if (self)
            {
                system.ReadyLaunch(system.ItemIdConverter.Convert(weaponId).GetValueOrDefault());
                system.AimTargets(targets);
            }
            else
            {
                system.Play(system.ItemIdConverter.Convert(weaponId).GetValueOrDefault(), launcher.Value, targets);
            }
        }

        public void FireRandomItem1FromMe()
        {
            Play(1, true);
        }

        public void FireRandomItem1ElseAlt()
        {
            Play(1, false);
        }
    }
}
