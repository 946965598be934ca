/// <summary>
/// Mutable product record with no validation: each field is reachable through both a lowercase
/// property and a Get or Set method, so the two always agree; for example, SetItemName("x") makes
/// name return "x".
/// </summary>
public class ProductEntry
{
    string imgUrl;

    string itemName;

    /// <summary>
    /// Defaults to 0 and accepts any int, including negatives.
    /// </summary>
    int itemQuantity;

    string itemId;

    public string GetItemName()
    {
        return itemName;
    }

    public void SetImageUrl(string value)
    {
        imgUrl = value;
    }

    public string id
    {
        get
        {
            return itemId;
        }

        set
        {
            itemId = value;
        }
    }

    public string name
    {
        get
        {
            return itemName;
        }

        set
        {
            itemName = value;
        }
    }

    public void SetItemName(string value)
    {
        itemName = value;
    }

    /// <summary>
    /// Price has its own hidden backing field and no method counterpart.
    /// </summary>
    public int price { get; set; }

    public int quantity
    {
        get
        {
            return itemQuantity;
        }

        set
        {
            itemQuantity = value;
        }
    }

    public string GetItemId()
    {
        return itemId;
    }

    public string img
    {
        get
        {
            return imgUrl;
        }

        set
        {
            imgUrl = value;
        }
    }

    public int GetItemQuantity()
    {
        return itemQuantity;
    }
}
