namespace Inspect_Model
{

    /*! \brief 點列表。
    */
    public class CPntList : System.Collections.Generic.List<CPnt>
    {
        /*! \fn CPntList()
            \brief Constructor.   
         */
        public CPntList()
        {
        }
    };
}
