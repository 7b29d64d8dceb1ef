// Stand-in for RuntimeHelpers.GetSubArray of .NET Core, which net48 lacks: the compiler
// calls it for array ranges such as data[..8]. It copies the range into a new array.
namespace System.Runtime.CompilerServices
{
    internal static class RuntimeHelpers
    {
        public static T[] GetSubArray<T>(T[] array, Range range)
        {
            var (offset, length) = range.GetOffsetAndLength(array.Length);
            var result = new T[length];
            Array.Copy(array, offset, result, 0, length);
            return result;
        }
    }
}
