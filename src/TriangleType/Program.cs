/*
 * Classifies three command-line numbers as triangle sides and prints one result line of the form
 * validity:kind. Run checks the argument count, parsing, positivity and the triangle inequality in
 * that order, and the first failure prints a message and then False:0. Valid sides print True:2
 * when all three are equal, True:1 when exactly two are, and True:3 otherwise.
 */
using System;
using System.Linq;

namespace Triangle
{
    class Program
    {
        static void Main(string[] args)
        {
            var p = new Program();
            p.Run(args);
        }

        private void Run(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("Please provide 3 parameters as triangle sides.");
                PrintNegativeResult();
                return;
            }

            double[] sides = new double[3];
            bool parseIsSuccessful = double.TryParse(args[0], out sides[0]) && double.TryParse(args[1], out sides[1]) && double.TryParse(args[2], out sides[2]);
            if (!parseIsSuccessful)
            {
                Console.WriteLine("Please provide numbers as parameters.");
                PrintNegativeResult();
                return;
            }

            // Sorting ascending lets the smallest side alone decide positivity and the largest
            // side alone decide the inequality check.
            sides = sides.OrderBy((s) => s).ToArray();

            if (sides[0] <= 0)
            {
                Console.WriteLine("Triangle sides shall be positive numbers.");
                PrintNegativeResult();
                return;
            }

            // Equality is rejected as degenerate: for 1, 2, 3, 1 + 2 <= 3 holds.
            if (sides[0] + sides[1] <= sides[2])
            {
                Console.WriteLine("Parameter values cannot be triangle sides due to inconsistent lenghts. Please provide consistent numbers.");
                PrintNegativeResult();
                return;
            }

            if (sides[0] == sides[1] && sides[0] == sides[2])
            {
                PrintPositiveResult(2);
                return;
            }

            if (sides[0] == sides[1] || sides[0] == sides[2] || sides[1] == sides[2])
            {
                PrintPositiveResult(1);
            }
            else
            {
                PrintPositiveResult(3);
            }
        }

        private void PrintPositiveResult(int kind)
        {
            PrintResult(true, kind);
        }

        private void PrintNegativeResult()
        {
            PrintResult(false, 0);
        }

        private void PrintResult(bool isValid, int kind)
        {
            Console.WriteLine(isValid + ":" + kind);
        }
    }
}
