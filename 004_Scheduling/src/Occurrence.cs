/*
 * Ordinal positions first to fourth, numbered upward from zero.
 */
namespace Scheduling
{
    public enum Occurrence
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }
}
