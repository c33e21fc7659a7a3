/*
 * Chooses which protocol set to use: Generic or Latvian.
 */
namespace GARDAREN.MELVATOR.SDRV
{
    enum ProtocolSet
    {
        Generic,

        Latvian
    }
}
