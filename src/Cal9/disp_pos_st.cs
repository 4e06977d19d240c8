/*
 * Declares a value type with eight public int fields, all zero by default.
 */
namespace Cal9
{
    public struct disp_pos_st
    {
       public int stX;
       public int stY;
       public int stWidth;
       public int stHeight;
       public int stBreak;
       public int stStart;
       public int stMwidth;
       public int stMheight;
    }
}
