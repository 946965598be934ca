/*
 * Converts a ushort card index to its sprite through Card and the Auto theme for one-way binding;
 * reverse conversion and any non-ushort input yield default.
 */
using RALVEREL;
using Loxodon.Framework.Binding.Converters;
using System;
using UnityEngine;

public class CardConverter : IConverter<ushort, Sprite>, IConverter
{
    public ushort ConvertBack(Sprite value) => default;

    public Sprite Convert(ushort value) => CardExtensions.GetCardSprite(new Card(value), ThemeStyle.Auto);

    public object ConvertBack(object value)
        => default;

    public object Convert(object value)
    {
        if (value is UInt16)
        {
            var cardIdx = (UInt16)value;
            return Convert(cardIdx);
        }
        return default;
    }
}
