/*
 * Holds one image entry read from JSON with Newtonsoft.Json, including its price, quantity, bonus
 * percentage and view type.
 */
using Newtonsoft.Json;

public class IMGInfo
{
    private string _img;
    private int type;
    private int _bonus_per;
    public int quantity { get; set; }
    public string id { get; set; }
    public int bonus_per { get => _bonus_per; set => _bonus_per = value; }
    public int price { get; set; }
    public int viewtype { get => type; set => type = value; }
    /// <summary>
    /// Read from and written to the JSON key "img".
    /// </summary>
    [JsonProperty("img")]
    public string ImagePath { get => _img; set => _img = value; }
}
