/*
 * Base for splash animations timed by an external manual update call. Construct supplies the
 * shared handles. Play starts a countdown from _duration and activates the object,
 * ManualFixedUpdate counts it down, and Stop ends it by setting it to -1 and deactivating.
 * Animation events keyed Sound, Vibrate and EnableDim trigger sound, vibration or the dim hook;
 * the first two are gated by the current request's flags. Sound tokens gathered during a run are
 * kept so StopSound can pass them back, and disabling the object also deactivates the listed
 * objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL.Splash
{
    public abstract class SplashItemBehaviour : MonoBehaviour, IAudioPlayer, IManualUpdatable, IAnimationEventHandler
    {
        private const float DefaultDuration = 10f;
        private const string AnimEventKeySound = "Sound";
        private const string AnimEventKeyVibrate = "Vibrate";
        private const string AnimEventKeyEnableDim = "EnableDim";

        [SerializeField]
        private VibrationSetting[] _vibrationSettings;
        [SerializeField]
        private SoundSetting[] _soundSettings;
        [SerializeField]
        private GameObject[] _disableObjs;
        [SerializeField]
        protected float _duration = 10f;

        /// <summary>
        /// Seconds left in the current run. Any value at or below zero counts as finished, and Stop
        /// uses -1 to force that.
        /// </summary>
        protected float _currentDuration;
        protected SharedUiHandles _dependency;
        protected SplashTransitionRequest _playSetting;
        protected IUiTransformHolder _from;
        protected IUiTransformHolder _to;
        protected List<InstantSettingKey> _soundTokens = new List<InstantSettingKey>();

        public bool IsPlaying()
        {
            return _currentDuration > 0f && gameObject.activeSelf;
        }

        public void OnAnimationEvent(AnimationEvent animationEvent)
        {
            string key = animationEvent.stringParameter;
            if (string.IsNullOrWhiteSpace(key))
            {
                return;
            }
            switch (key)
            {
                case AnimEventKeySound:
                    if (_playSetting.PlaySound)
                    {
                        // intParameter is an index into _soundSettings here, and into
                        // _vibrationSettings for Vibrate. Keys matching none of the three cases
                        // are ignored.
                        PlaySoundAt(animationEvent.intParameter);
                    }
                    break;
                case AnimEventKeyVibrate:
                    if (_playSetting.PlayVibration)
                    {
                        VibrateAt(animationEvent.intParameter);
                    }
                    break;
                case AnimEventKeyEnableDim:
                    EnableDim();
                    break;
            }
        }

        public void ManualFixedUpdate(float deltaTime)
        {
            // Once time is up, further updates do nothing. The object stays active; only IsPlaying
            // and IsDurationOver reflect the end.
            if (IsDurationOver())
            {
                return;
            }
            AdvanceTimer(deltaTime);
        }

        public virtual void Construct(SharedUiHandles dependency)
        {
            _dependency = dependency;
        }

        protected virtual void Awake()
        {
            // A zero or negative serialized duration would make every run finish immediately, so
            // it falls back to 10 seconds.
            if (_duration <= 0f)
            {
                _duration = DefaultDuration;
            }
        }

        protected void PlaySoundAt(int index)
        {
            try
            {
                // Only tokens other than InvalidToken are recorded. Any exception here, such as an
                // index past the array end, is reported as a missing setting instead of
                // propagating.
                long token = _dependency.Sound.GetVolume(_soundSettings[index]);
                if (token != _dependency.Sound.InvalidToken)
                {
                    _soundTokens.Add(new InstantSettingKey(index, token));
                }
            }
            catch
            {
                _dependency.ExceptionHandler?.ReportError(new Exception(string.Format("SoundSetting with index {0} does not exist.", index)));
            }
        }

        public void Stop()
        {
            _currentDuration = -1f;
            gameObject.SetActive(false);
        }

        public virtual void Play(SplashTransitionRequest setting)
        {
            _currentDuration = _duration;
            _playSetting = setting;
            _from = setting.From;
            _to = setting.To;
            // Tokens from the previous run are dropped here rather than in StopSound, so StopSound
            // after Stop still reaches that run's sounds.
            _soundTokens.Clear();
            gameObject.SetActive(true);
        }

        protected virtual void EnableDim()
        {
        }

        protected void VibrateAt(int index)
        {
            try
            {
                _dependency.Vibrate.ApplyVibration(_vibrationSettings[index]);
            }
            catch
            {
                _dependency.ExceptionHandler?.ReportError(new Exception(string.Format("VibrationSetting with index {0} does not exist.", index)));
            }
        }

        public bool IsDurationOver()
        {
            return _currentDuration <= 0f;
        }

        protected virtual void OnEnable()
        {
            // Play activates the object, and this hook runs then; without Construct, _dependency
            // is null and the graphics notice is skipped.
            if (_dependency != null && _dependency.SplashGraphics != null)
            {
                _dependency.SplashGraphics.OnUseStart();
            }
        }

        public void StopSound()
        {
            foreach (InstantSettingKey token in _soundTokens)
            {
                // Each recorded token goes back with the setting it came from, looked up by its
                // stored index.
                _dependency.Sound.SetVolume(_soundSettings[token.SettingIndex], token.InstantKey);
            }
        }

        protected virtual void OnDisable()
        {
            if (_dependency != null && _dependency.SplashGraphics != null)
            {
                _dependency.SplashGraphics.OnUseEnd();
            }
            foreach (GameObject obj in _disableObjs)
            {
                if (UnityExtensions.IsValid(obj) && obj.activeSelf)
                {
                    obj.SetActive(false);
                }
            }
        }

        public virtual bool Skip()
        {
            return false;
        }

        protected virtual void AdvanceTimer(float deltaTime)
        {
            // Example: with _duration 10 and deltaTime 0.02, about 500 calls bring it to roughly
            // zero and IsDurationOver turns true.
            _currentDuration -= deltaTime;
        }
    }
}
