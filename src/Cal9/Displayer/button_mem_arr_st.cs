/*
 * Declares a public struct holding a single private string field.
 */
using System.Windows.Forms;

namespace displayer
{
    public struct button_mem_arr_st
    {
        string button;
    }
}
