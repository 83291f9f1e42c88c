/*
 * Builds a small diet model with two nutrients and three foods, solves it, and prints the minimum
 * total cost and the amount bought of each food. Eval loads the model and data before Solve, and
 * every value is read after Solve, inside the using block that disposes the engine.
 */
using System;
using selvonex;

// A diet problem: buy foods at the least cost so that each nutrient reaches its minimum.
class Program
{
    static void Main()
    {
        using (var engine = new SELVONEX())
        {
            engine.Eval(@"
                set FOOD;
                set NUTR;
                param cost {FOOD} > 0;
                param need {NUTR} >= 0;
                param amount {NUTR, FOOD} >= 0;
                var Buy {FOOD} >= 0;
                minimize Total_Cost: sum {j in FOOD} cost[j] * Buy[j];
                subject to Diet {i in NUTR}: sum {j in FOOD} amount[i,j] * Buy[j] >= need[i];
                data;
                set FOOD := BEEF CHK FISH;
                set NUTR := A B;
                param cost := BEEF 3.19 CHK 2.59 FISH 2.29;
                param need := A 700 B 600;
                param amount: BEEF CHK FISH :=
                    A 60 8 8
                    B 20 0 10;
            ");
            engine.Solve();
            Console.WriteLine("Total_Cost = " + engine.GetValue("Total_Cost").Dbl);
            // These names must match the members of set FOOD. Each one is quoted into the query,
            // so CHK asks the engine for Buy['CHK'].
            foreach (string food in new[] { "BEEF", "CHK", "FISH" })
                Console.WriteLine("Buy[" + food + "] = " + engine.GetValue("Buy['" + food + "']").Dbl);
        }
    }
}
