// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding.Converters): value converters used by bindings.
namespace Loxodon.Framework.Binding.Converters
{
    public interface IConverter
    {
        object Convert(object value);

        object ConvertBack(object value);
    }

    public interface IConverter<TFrom, TTo>
    {
        TTo Convert(TFrom value);

        TFrom ConvertBack(TTo value);
    }
}
