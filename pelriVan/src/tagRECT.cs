/*
 * Sequential layout keeps the fields in Win32 RECT order (left, top, right, bottom) so the struct
 * can be passed to native calls. right and bottom are edge coordinates, not a width and a height.
 */
using System.Runtime.InteropServices;

namespace pelriVan
{
    /// <summary>
    /// Win32 RECT
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public tagRECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
}
