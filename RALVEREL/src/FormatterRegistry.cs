/*
 * Exposes one shared read-only instance of each of five converter and formatter types through
 * static fields, created once when the class is first initialised.
 */
using UnityEngine;
using Loxodon.Log;

public static class FormatterRegistry
{
    public static readonly LongToStringConverter LocalTime = new LongToStringConverter();
    public static readonly LocalTimeDashFormat LocalTime_YYMMDDHHMMSS_Dash = new LocalTimeDashFormat();
    public static readonly LabelConverter ChipHead = new LabelConverter();
    public static readonly BoolToSpriteConverter ChipImage = new BoolToSpriteConverter();
    public static readonly TicketLabelConverter TicketMultiDay = new TicketLabelConverter();
}
