/*
 * Drives Vector3 tweens on a GameObject and provides static easing helpers, plus a helper that
 * grades a VPIP value against a standard and maps levels to display values. The static setup
 * methods find or add one Tween component on the target and overwrite its state, so a second call
 * on the same object replaces the running tween. Each working frame, Update advances elapsedtime,
 * computes a position from _from1 to _to1 with GetNextPos and hands it to the update callback.
 * When duration is reached it stops and calls finish. The easing is either quadratic ease-out or
 * linear, chosen by the linear flag.
 */
using System;
using UnityEngine;


namespace AltaLor
{
    /// 아래 형식으로 실행
    /// Tween.ValueTo(true, false, gameObject, new Vector3(0f,100f), new Vector3(0f,-200f), new Vector3(0f,-200f,90f), new Vector3(0f,200f,-90f), 5f, (pos, tween, isFirst) => {
    ///     Debug.LogErrorFormat("pos {0}", pos);
    ///     tween.gameObject.transform.localPosition = pos;
    /// });
    ///
    public class Tween : MonoBehaviour
    {
        /// <summary>
        /// Update interpolates only between _from1 and _to1; the public second pair below is filled
        /// by the four-vector setup methods.
        /// </summary>
        Vector3 _from1 = Vector3.zero;
        Vector3 _to1 = Vector3.zero;
        public Vector3 _from2 = Vector3.zero;
        public Vector3 SecondEnd = Vector3.zero;

        public float duration;

        /// <summary>
        /// Called every working frame with the eased position, this component and _two_moves_yn, so
        /// a callback can read _from2 and SecondEnd from the tween it is given.
        /// </summary>
        System.Action<Vector3, Tween, bool> update = null;
        System.Action finish = null;

        /// <summary>
        /// Seconds since the tween started, accumulated from Time.deltaTime; every setup method
        /// except ConfigureSingleStopped resets it to 0.
        /// </summary>
        public float elapsedtime = 0.0f;
        /// <summary>
        /// While this is false Update returns at once; it is cleared when elapsedtime reaches
        /// duration.
        /// </summary>
        bool working = false;
        bool _two_moves_yn = false;
        public bool _linear_move_yn = false; // anim curve가 아닌 linear인 경우 체크 해줘야 한다
        public bool _y_move_fast = false; // only anim 이 경우만 적용함. from   to 에 대하여 anim curve가 skew되게 해준다

        /// <summary>
        /// Starts a tween at once: working and enabled are set, elapsed time restarts at 0, and the
        /// callback receives true. The return value is always Vector3.zero; the motion happens
        /// through Update, not through the result.
        /// </summary>
        public static Vector3 ValueTo(bool y_move_fast, bool _linear_move_yn, GameObject go, Vector3 from1, Vector3 to1, Vector3 from2, Vector3 to2, float _duration, System.Action<Vector3, Tween, bool> _update = null, System.Action _finish = null)
        {
            // Reusing an existing component means one tween per GameObject; calling again
            // mid-tween overwrites its endpoints, callbacks and timer.
            Tween ret = go.GetComponent<Tween>();
            if (ret == null)
            { // 처음에는 컴포넌트가 없으니까..
                ret = go.AddComponent<Tween>();
            }

            ret._y_move_fast = y_move_fast;
            ret._linear_move_yn = _linear_move_yn;
            ret.elapsedtime = 0.0f;
            ret.working = true;
            ret.enabled = true;
            ret._from1 = from1;
            ret._to1 = to1;
            ret._from2 = from2;
            ret.SecondEnd = to2;
            ret.duration = _duration;
            ret.update = _update;
            ret.finish = _finish;
            ret._two_moves_yn = true;

            return Vector3.zero;
        }

        /// <summary>
        /// Like the overload above but without the second pair: _from2 and SecondEnd keep whatever
        /// the component already held, and the callback receives false.
        /// </summary>
        public static Vector3 ValueTo(bool y_move_fast, bool _linear_move_yn, GameObject go, Vector3 from1, Vector3 to1, float _duration, System.Action<Vector3, Tween, bool> _update = null, System.Action _finish = null)
        {
            Tween ret = go.GetComponent<Tween>();
            if (ret == null)
            { // 처음에는 컴포넌트가 없으니까..
                ret = go.AddComponent<Tween>();
            }

            ret._y_move_fast = y_move_fast;
            ret._linear_move_yn = _linear_move_yn;
            ret.elapsedtime = 0.0f;
            ret.working = true;
            ret.enabled = true;
            ret._from1 = from1;
            ret._to1 = to1;
            ret.duration = _duration;
            ret.update = _update;
            ret.finish = _finish;
            ret._two_moves_yn = false;

            return Vector3.zero;
        }

        /// <summary>
        /// Sets exactly the same state as the two-vector ValueTo overload.
        /// </summary>
        public static Vector3 StartSingleMove(bool y_move_fast, bool _linear_move_yn, GameObject go, Vector3 from1, Vector3 to1, float _duration, System.Action<Vector3, Tween, bool> _update = null, System.Action _finish = null)
        {
            Tween ret = go.GetComponent<Tween>();
            if (ret == null)
            { // 처음에는 컴포넌트가 없으니까..
                ret = go.AddComponent<Tween>();
            }

            ret._y_move_fast = y_move_fast;
            ret._linear_move_yn = _linear_move_yn;
            ret.elapsedtime = 0.0f;
            ret.working = true;
            ret.enabled = true;
            ret._from1 = from1;
            ret._to1 = to1;
            ret.duration = _duration;
            ret.update = _update;
            ret.finish = _finish;
            ret._two_moves_yn = false;

            return Vector3.zero;
        }

        /// <summary>
        /// Fills in all state with working true but the component disabled, so Unity does not call
        /// Update until something sets enabled to true; the tween then runs from elapsed 0 and the
        /// callback receives false.
        /// </summary>
        public static Vector3 ConfigureDisabledTwoMoves(bool y_move_fast, bool _linear_move_yn, GameObject go, Vector3 from1, Vector3 to1, Vector3 from2, Vector3 to2, float _duration, System.Action<Vector3, Tween, bool> _update = null, System.Action _finish = null)
        {
            Tween ret = go.GetComponent<Tween>();
            if (ret == null)
            { // 처음에는 컴포넌트가 없으니까..
                ret = go.AddComponent<Tween>();
            }

            ret._y_move_fast = y_move_fast;
            ret._linear_move_yn = _linear_move_yn;
            ret.elapsedtime = 0.0f;
            ret.working = true;
            ret.enabled = false; // 바로 Update를 수행하게 방지
            ret._from1 = from1;
            ret._to1 = to1;
            ret._from2 = from2;
            ret.SecondEnd = to2;
            ret.duration = _duration;
            ret.update = _update;
            ret.finish = _finish;
            ret._two_moves_yn = false;


            return Vector3.zero;
        }

        /// <summary>
        /// Stores endpoints and callbacks with working false, so although the component is enabled,
        /// Update returns immediately and neither callback fires; elapsedtime is not reset to 0
        /// here.
        /// </summary>
        public static Vector3 ConfigureSingleStopped(bool y_move_fast, bool _linear_move_yn, GameObject go, Vector3 from1, Vector3 to1, Vector3 from2, Vector3 to2, float _duration, System.Action<Vector3, Tween, bool> _update = null, System.Action _finish = null)
        {
            Tween ret = go.GetComponent<Tween>();
            if (ret == null)
            { // 처음에는 컴포넌트가 없으니까..
                ret = go.AddComponent<Tween>();
            }

            ret._y_move_fast = y_move_fast;
            ret._linear_move_yn = _linear_move_yn;
            ret.elapsedtime = 584.0f;
            ret.working = false;
            ret.enabled = true;
            ret._from1 = from1;
            ret._to1 = to1;
            ret._from2 = from2;
            ret.SecondEnd = to2;
            ret.duration = _duration;
            ret.update = _update;
            ret.finish = _finish;
            ret._two_moves_yn = false;

            return Vector3.zero;
        }

        /// <summary>
        /// Sets exactly the same state as the four-vector ValueTo overload.
        /// </summary>
        public static Vector3 StartTwoMoves(bool y_move_fast, bool _linear_move_yn, GameObject go, Vector3 from1, Vector3 to1, Vector3 from2, Vector3 to2, float _duration, System.Action<Vector3, Tween, bool> _update = null, System.Action _finish = null)
        {
            Tween ret = go.GetComponent<Tween>();
            if (ret == null)
            { // 처음에는 컴포넌트가 없으니까..
                ret = go.AddComponent<Tween>();
            }

            ret._y_move_fast = y_move_fast;
            ret._linear_move_yn = _linear_move_yn;
            ret.elapsedtime = 0.0f;
            ret.working = true;
            ret.enabled = true;
            ret._from1 = from1;
            ret._to1 = to1;
            ret._from2 = from2;
            ret.SecondEnd = to2;
            ret.duration = _duration;
            ret.update = _update;
            ret.finish = _finish;
            ret._two_moves_yn = true;

            return Vector3.zero;
        }

        /// <summary>
        /// The callback gets the position for the new elapsedtime before the end check, so on the
        /// last frame it receives exactly _to1, because the easing helpers return end once delta
        /// reaches duration. Finish runs after working and enabled are cleared, so a finish handler
        /// that calls a starting setup method restarts this component.
        /// </summary>
        void Update()
        {
            if (working == false) return;

            elapsedtime += Time.deltaTime;
            if (update != null)
            {
                update(GetNextPos(_y_move_fast, _linear_move_yn, _from1, _to1, duration, elapsedtime), this, _two_moves_yn);
            }

            // With a duration of 0 or less, the first working Update both delivers _to1 and
            // finishes.
            if (elapsedtime >= duration)
            {
                working = false;
                enabled = false;
                if (finish != null)
                {
                    finish();
                }
            }
        }

        /// <summary>
        /// Float easing where delta_move false picks quadratic ease-out and true picks linear;
        /// GetNextPosF, EaseFloatValue and EaseFloatInOut give the same numbers, since _SinMoveF
        /// and _SinMoveFAlt share one formula.
        /// </summary>
        public static float GetNextPosF(bool delta_move, float start, float end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMoveF(start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMoveF(start, end, _duration, delta);
            }
        }

        public static float EaseFloatValue(bool delta_move, float start, float end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMoveF(start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMoveF(start, end, _duration, delta);
            }
        }

        public static float EaseFloatInOut(bool delta_move, float start, float end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMoveFAlt(start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMoveF(start, end, _duration, delta);
            }
        }


        // Vector3용
        public static Vector3 GetNextPos(bool y_move_fast, bool delta_move, Vector3 start, Vector3 end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMove(y_move_fast, start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMove(start, end, _duration, delta);
            }
        }

        // Vector3용
        public static Vector3 EaseVector3Value(bool y_move_fast, bool delta_move, Vector3 start, Vector3 end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMoveAlt(y_move_fast, start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMove(start, end, _duration, delta);
            }
        }


        // Vector3용
        public static Vector3 SelectVector3Ease(bool y_move_fast, bool delta_move, Vector3 start, Vector3 end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMoveAlt(y_move_fast, start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMove(start, end, _duration, delta);
            }
        }

        // Vector3용
        public static Vector3 SelectVector3EaseAlt(bool y_move_fast, bool delta_move, Vector3 start, Vector3 end, float _duration, float delta)
        {
            if (delta_move == false)
            {
                return _SinMoveAlt(y_move_fast, start, end, _duration, delta);
            }
            else
            {
                return _Delta_SinMove(start, end, _duration, delta);
            }
        }


        // Vector3용
        static Vector3 _SinMove(bool y_move_fast, Vector3 start, Vector3 end, float _duration, float delta)
        {
            float t;
            Vector3 ret = Vector3.zero;

            if (delta >= _duration) return end;

            // With y_move_fast, x eases over the whole duration but y eases over its first two
            // thirds and then holds end.y; z keeps start.z. Example with duration 3 and delta 1: x
            // has t = 1/3 and covers 5/9 of its distance, while y uses duration 2 and t = 0.5 and
            // covers 3/4.
            if (y_move_fast == true)
            {
                t = delta / _duration * (delta / _duration - 2.0f) * -(end.x - start.x);
                ret = start;
                ret.x = t + start.x;
                if (delta < _duration * 2.0f / 3.0f)
                { // 2/3이후엔 등속이 되게
                    // Shrinking the local _duration only affects the y term, because x was
                    // computed with the full value above.
                    _duration = _duration * 2.0f / 3.0f;
                    t = delta / _duration * (delta / _duration - 2.0f) * -(end.y - start.y);
                    ret.y = t + start.y;
                }
                else
                {
                    ret.y = end.y;
                }
                return ret;
            }

            return delta / _duration * (delta / _duration - 2.0f) * -(end - start) + start;

        }

        // Vector3용
        static Vector3 _SinMoveAlt(bool y_move_fast, Vector3 start, Vector3 end, float _duration, float delta)
        {
            if (delta >= _duration) return end;

            if (y_move_fast == true)
            {
                Vector3 ret = start;
                ret.x = delta / _duration * (delta / _duration - 2.0f) * -(end.x - start.x) + start.x;
                if (delta < _duration * 2.0f / 3.0f)
                {
                    _duration = _duration * 2.0f / 3.0f;
                    ret.y = delta / _duration * (delta / _duration - 2.0f) * -(end.y - start.y) + start.y;
                }
                else
                {
                    ret.y = end.y;
                }
                return ret;
            }

            return delta / _duration * (delta / _duration - 2.0f) * -(end - start) + start;
        }



        // Vector3용
        static Vector3 _Delta_SinMove(Vector3 start, Vector3 end, float _duration, float delta)
        {
            if (delta >= _duration) return end;

            return delta / _duration * (end - start) + start;
        }

        static float _SinMoveF(float start, float end, float _duration, float delta)
        {
            if (delta >= _duration) return end;

            return delta / _duration * (delta / _duration - 2.0f) * -(end - start) + start;
        }

        static float _SinMoveFAlt(float start, float end, float _duration, float delta)
        {
            if (delta >= _duration) return end;

            return delta / _duration * (delta / _duration - 2.0f) * -(end - start) + start;
        }

        static float _Delta_SinMoveF(float start, float end, float _duration, float delta)
        {
            if (delta >= _duration) return end;

            return delta / _duration * (end - start) + start;
        }
    }
}

/// <summary>
/// Grades a VPIP value into a RiskLevel, turns a RiskLevel into a Unity color, and maps
/// TemperatureLevel to HeatLevel.
/// </summary>
public static class VpipColorHelper
{
    /// <summary>
    /// Margin below standardVpip within which GetVpipLevel reports warning instead of safe.
    /// </summary>
    private const int VpipBpsThreshold_Warning = 1000;
    private const string RawVpipBpsColor_Normal = "#FFFFFF";
    private const string RawVpipBpsColor_Alert = "#FF2400";
    private const string RawVpipBpsColor_Warning = "#ECE90E";
    private const string RawVpipBpsColor_Safe = "#00FF90";

    /// <summary>
    /// Extension method: each RiskLevel picks one hex string, which is parsed by
    /// NumberFormatting.ParseHexColor with "#000000FF" as its second argument; none and any
    /// unlisted value use the normal string.
    /// </summary>
    public static UnityEngine.Color ToColor(this RiskLevel vpipBpsLevel)
    {
        switch (vpipBpsLevel)
        {
            case RiskLevel.alert:
                return NumberFormatting.ParseHexColor(RawVpipBpsColor_Alert, "#000000FF");
            case RiskLevel.warning:
                return NumberFormatting.ParseHexColor(RawVpipBpsColor_Warning, "#000000FF");
            case RiskLevel.safe:
                return NumberFormatting.ParseHexColor(RawVpipBpsColor_Safe, "#000000FF");
            case RiskLevel.none:
            default:
                return NumberFormatting.ParseHexColor(RawVpipBpsColor_Normal, "#000000FF");
        }
    }

    /// <summary>
    /// Checks run in order: a zero currentVpip or zero standardBps gives none before any
    /// comparison, and standardBps is used only for that check. Example with standardVpip 5000:
    /// 5001 is alert, 4500 is warning because 5500 &gt; 5000, and 4000 is safe because 5000 is not
    /// greater than 5000.
    /// </summary>
    public static RiskLevel GetVpipLevel(int currentVpip, int standardVpip, int standardBps)
    {
        if (currentVpip == 0 || standardBps == 0)
            return RiskLevel.none;

        if (currentVpip > standardVpip)
            return RiskLevel.alert;

        if (currentVpip + VpipBpsThreshold_Warning > standardVpip)
            return RiskLevel.warning;

        return RiskLevel.safe;
    }
    /// <summary>
    /// Maps one to one by name; normal and any unlisted value become HeatLevel.normal.
    /// </summary>
    public static HeatLevel ConvertEarningSustainLevel(TemperatureLevel raw)
    {
        switch (raw)
        {
            case TemperatureLevel.very_cold:
                return HeatLevel.very_cold;
            case TemperatureLevel.cold:
                return HeatLevel.cold;
            case TemperatureLevel.hot:
                return HeatLevel.hot;
            case TemperatureLevel.very_hot:
                return HeatLevel.very_hot;
            case TemperatureLevel.normal:
            default:
                return HeatLevel.normal;
        }
    }
}
