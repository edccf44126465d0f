/*
 * Completion handler that prints a remark and returns score 4.
 */
using System;

namespace _03_委托改进
{
    class Boss
    {
        public int WorkCompleted()
        {
            Console.WriteLine("老板说:Better...");
            return 4;
        }
    }
}
