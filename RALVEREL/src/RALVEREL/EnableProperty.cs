using System;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 두개의 값을 동시에 제어하고 있기 때문에 문제가 발생 할 수 있음. 주의해서 사용할것.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class EnableProperty<T>
    {
        /// <summary>
        /// The flag and the value are serialized separately; callers must keep them consistent
        /// themselves.
        /// </summary>
        [SerializeField]
        public bool IsEnable;
        [SerializeField]
        public T Value;
    }
}
