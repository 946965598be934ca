/// <summary>
/// 홍보배너노출여부보고
/// </summary>
public class PromotionReportRequest : UserInfoRequest
{
    /// <summary>
    /// 상품 번호
    /// </summary>
    public string product_id { get; set; } = "";
    
    /// <summary>
    /// 팝업 출력 여부
    /// </summary>
    public int show_popup { get; set; }

    /// <summary>
    /// 추가 지급 재화 수
    /// </summary>
    public int added_jewel_cnt { get; set; }

    /// <summary>
    /// 총 지급 재화 수
    /// </summary>
    public int total_jewel_cnt { get; set; }

    /// <summary>
    /// 생성자
    /// </summary>
    public PromotionReportRequest(int showPopup, string productId, int addedJewelCount, int totalJewelCount) : base(12)
    {
        // The constructor parameters come in a different order from the properties: the show flag
        // first, then the product id, then the added and total counts.
        show_popup = showPopup;
        product_id = productId;
        added_jewel_cnt = addedJewelCount;
        total_jewel_cnt = totalJewelCount;
    }

    /// <summary>
    /// GetProductId, ReadProductId and GetProductIdentifier all return the same product_id value.
    /// </summary>
    public string GetProductId()
    {
        return product_id;
    }

    public string ReadProductId()
    {
        return product_id;
    }

    public string GetProductIdentifier()
    {
        return product_id;
    }

    /// <summary>
    /// The setters change fields after construction, so values read later reflect the last call
    /// rather than the constructor arguments.
    /// </summary>
    public void SetProductIdentifier(string value)
    {
        product_id = value;
    }

    public int GetShowPopup()
    {
        return show_popup;
    }

    public int GetAddedJewelCount()
    {
        return added_jewel_cnt;
    }

    public void SetAddedJewelCount(int value)
    {
        added_jewel_cnt = value;
    }

    public int GetTotalJewelCount()
    {
        return total_jewel_cnt;
    }

    public int ReadTotalJewelCount()
    {
        return total_jewel_cnt;
    }

    /// <summary>
    /// SetTotalJewelCount and SetTotalJewelValue both overwrite total_jewel_cnt. added_jewel_cnt is
    /// set separately, so nothing here ties the two counts to each other.
    /// </summary>
    public void SetTotalJewelCount(int value)
    {
        total_jewel_cnt = value;
    }

    public void SetTotalJewelValue(int value)
    {
        total_jewel_cnt = value;
    }
}
