namespace Inspect_Model
{
    public enum enumBorderStyle
    {
        /// <summary>
        /// This is the only member, so every value of this type that is never set reads as Style1.
        /// </summary>
        Style1 //样式1
    }

}//namespace Inspect_Model
