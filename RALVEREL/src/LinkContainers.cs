/*
 * Wraps a coupon item in a holder whose reference is set once.
 */
using UnityEngine;



public static class LinkContainers
{
    public class DLinkWrapper
    {
        public readonly ICouponItem DLink;

        public DLinkWrapper(ICouponItem link)
        {
            DLink = link;
        }
    }
}
