/*
 * Turns on both Xover Fc bounding and the Q handles for LBDrawMouse.
 */
using System.Windows.Forms;

namespace speaker1x2
{
    /// <summary>
    /// 鼠标事件版
    /// </summary>
    class LBDrawMDS : LBDrawMouse
    {
        public LBDrawMDS()
        {
            EnabledBoundXoverFc = true;
            EnabledMouseQ = true;
        }
    }
}
