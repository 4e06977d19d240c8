/*
 * Defines enumerations for operations and rounding modes, and an internal struct grouping two
 * Curr_class values with an operation.
 */
namespace calculation
{
    public enum enum_oper { none, plus, minus,multiply,divide,equal,sqrt,div1x,backsp, power2,percent}
	 public enum enum_round_type { up, five_four, down,no}
    internal struct Curr_Mem_oper_st
    {
       Curr_class Curr;
       Curr_class Mem;
       enum_oper oper;

    }
}
