/*
 * Mouse states QQButton tracks to choose which image to paint.
 */
namespace Talvafen.Windows.Forms
{
    /// <summary>
    /// 鼠标状态
    /// </summary>
    public enum EMouseState
    {
        Normal,
        Move,
        Down,
        Up
    }
}
