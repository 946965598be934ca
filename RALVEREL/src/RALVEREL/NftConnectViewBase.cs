/*
 * Abstract wallet-connect view: subclasses show the given app link info and connect to an address.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class NftConnectViewBase : UIMonoBehaviour
    {
        [SerializeField] protected Text _infoText;

        public abstract void SetWallet(AppLinkInfo info);
        public abstract void Connect(string address);
    }
}
