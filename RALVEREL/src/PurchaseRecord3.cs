/*
 * Holds the data of an in-app purchase as a UserInfoRequest built with base argument 10, with bool
 * inputs stored as 0 or 1 ints and the membership tier stored as a number. Some properties have
 * private backing fields, and the Get and Set methods read and write those fields directly.
 */
using Loxodon.Log;
using Loxodon.Framework.Asynchronous;
using UnityEngine;
using UnityEngine.Purchasing;
using System;

public class PurchaseRecord3 : UserInfoRequest
{
    private int _isBuyDowngrade;
    /// <summary>
    /// Strings start as string.Empty, but a null value passed to a constructor replaces that
    /// default.
    /// </summary>
    private string _productId = string.Empty;
    private string _sbscPurchasedToken = string.Empty;

    public string product_id { get => _productId; set => _productId = value; }
    public int EcNumber {get;set;}
    public int is_buy_downgrade { get => _isBuyDowngrade; set => _isBuyDowngrade = value; }
    public int membership {get;set;}
    public long membership_expire {get;set;}
    public int is_upgrade {get;set;}
    public string sbsc_purchased_token { get => _sbscPurchasedToken; set => _sbscPurchasedToken = value; }
    
    public PurchaseRecord3(string _product_id, int _ec, bool _isDownGradePreSale, TicketTier _membership, Int64 _membership_expire, bool _isUpGradePreSale, string _purchasedToken) :base(10)
    {
        product_id = _product_id;
        EcNumber = _ec;
        is_buy_downgrade = _isDownGradePreSale ? 1: 0;
        // The tier is cast through byte, so the stored value lies in 0–255.
        membership = (byte) _membership;
        membership_expire = _membership_expire;
        is_upgrade = _isUpGradePreSale ?  1 : 0;
        sbsc_purchased_token = _purchasedToken;
    }
    
    /// <summary>
    /// This overload leaves is_buy_downgrade and is_upgrade at 0, the int default.
    /// </summary>
    public PurchaseRecord3(string _product_id, int _ec, TicketTier _membership, Int64 _membership_expire, string _purchasedToken) :base(10)
    {
        product_id = _product_id;
        EcNumber = _ec;
        membership = (byte) _membership;
        membership_expire = _membership_expire;
        sbsc_purchased_token = _purchasedToken;
    }

    public string GetPurchasedTokenField()
    {
        return _sbscPurchasedToken;
    }

    public string GetPurchasedTokenBacking()
    {
        return _sbscPurchasedToken;
    }

    public string GetProductIdField()
    {
        return _productId;
    }

    public string GetProductIdBacking()
    {
        return _productId;
    }

    public void SetBuyDowngradeFlag(int value)
    {
        _isBuyDowngrade = value;
    }
}
