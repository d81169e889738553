/*
 * Device family code, with its values fixed explicitly as 0 and 1.
 */
namespace MIPCommon.STUMessages.T4000
{
    public enum Genre
    {
        T4000 = 0x00,
        TV4000 = 0x01
    }
}
