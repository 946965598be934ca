/// <summary>
/// Coupon with an id, a type and a value that can be marked consumed.
/// </summary>
public interface ICouponItem
{
    string Uid { get; }

    string ItemType { get; }

    bool Consumed { get; }

    string value { get; }

    void Consume();
}
