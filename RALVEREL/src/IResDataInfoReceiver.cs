/*
 * Receives resource data info through a pk_encoder.
 */
using tortenia;

public interface IResDataInfoReceiver
{
    void ResDataInfo(pk_encoder encoder);
}
