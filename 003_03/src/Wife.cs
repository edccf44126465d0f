/*
 * Static handlers a Worker can call at work start and completion.
 */
using System;

namespace _03_委托改进
{
    class Wife
    {
        public static void WorkerStartedWork()
        {
            Console.WriteLine("Wife说：Peter's Wife notices Peter starting work");
        }
        public static int WorkerCompletedWork()
        {
            Console.WriteLine("Wife说：Peter's Wife pleased with Peter's work");
            // Worker.DoWork prints this as the score.
            return 7;
        }
    }
}
