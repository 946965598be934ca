/*
 * Closes EnableProperty over float as a non-generic class marked Serializable.
 */
namespace RALVEREL
{
    [System.Serializable]
    public class EnableProperty_Float : EnableProperty<float>
    {
    }
}
