/*
 * Checks routed output, errors and warnings, the async calls and Interrupt. With routing on,
 * Display, Show and Expand each deliver one message tagged with its kind, and errors and warnings
 * reach handlers instead of throwing. The async tests wait on a semaphore that the callback
 * releases, with a timeout, so a lost callback fails the test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using selvonex;
using Xunit;

namespace Selvonex.Tests
{
    public class RoutingTests
    {
        [Fact]
        public void DisplayShowAndExpandReachOutputWithTheirKind()
        {
            var output = new List<string>();
            using (var engine = Models.Routed(output, new List<SELVONEXException>()))
            {
                engine.Eval(Models.Diet);
                engine.Display("cost", "need");
                // Displaying two entities delivers a single message.
                Assert.Equal("DISPLAY:cost[BEEF] = 3\ncost['HAM X'] = 2\nneed[A] = 5\nneed[B] = 4\n", output.Single());
                output.Clear();
                engine.Show(engine.GetVariable("Buy"), engine.GetSet("NUTR"));
                Assert.Equal("SHOW:var Buy {j in FOOD} >= 0, <= 10;\nset NUTR;\n", output.Single());
                output.Clear();
                engine.Expand(engine.GetConstraint("Meet"), engine.GetObjective("Total"), engine.GetVariable("Buy"));
                // Expand writes out each instance of the constraint, the objective and the
                // variable.
                Assert.Equal("EXPAND:subject to Meet[A]:\n\t2*Buy[BEEF] + Buy['HAM X'] >= 5;\nsubject to Meet[B]:\n\tBuy[BEEF] + 2*Buy['HAM X'] >= 4;\n" +
                    "minimize Total:\n\t3*Buy[BEEF] + 2*Buy['HAM X'];\nvar Buy[BEEF] >= 0, <= 10;\nvar Buy['HAM X'] >= 0, <= 10;\n", output.Single());
            }
        }

        [Fact]
        public void RoutedErrorsAndWarningsDoNotThrow()
        {
            var output = new List<string>();
            var errors = new List<SELVONEXException>();
            var warnings = new List<SELVONEXException>();
            using (var engine = Models.Routed(output, errors, warnings))
            {
                engine.Eval("var x >= 0;\nminimize z: x;\ns.t. d: x <= 1;\ns.t. c: x >= 2 x;");
                var error = errors.Single();
                // The error is on the fourth line, where 2 x has no operator between its terms.
                Assert.Equal(4, error.LineNumber);
                Assert.Contains("syntax error", error.Message);
                // The engine still accepts statements after a routed error; x >= 2 together with x
                // <= 1 makes the problem infeasible.
                engine.Eval("s.t. e: x >= 2;");
                engine.Solve();
                Assert.Contains("the problem is infeasible", warnings.Single().Message);
                engine.Reset();
                engine.Eval("var y; maximize w: y;");
                engine.Solve();
                // Handlers stay in place after Reset, so the unbounded warning arrives as the
                // second one, and no new error is added.
                Assert.Contains("the problem is unbounded", warnings[1].Message);
                Assert.Equal(1, errors.Count);
            }
        }

        [Fact]
        public void AsyncCallsRunTheCallbackAfterACollection()
        {
            string dir = Models.TempDir();
            File.WriteAllText(Path.Combine(dir, "a.mod"), "set I; param p {I}; var x {i in I} >= p[i]; minimize z: sum {i in I} x[i];");
            File.WriteAllText(Path.Combine(dir, "a.dat"), "set I := a b; param p := a 1 b 2;");
            var output = new List<string>();
            var errors = new List<SELVONEXException>();
            using (var engine = Models.Routed(output, errors))
            using (var done = new SemaphoreSlim(0))
            {
                engine.Cd(dir);
                engine.ReadAsync("a.mod", () => done.Release());
                // Collecting right after the call checks that the pending callback stays alive
                // until it runs.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.True(done.Wait(10000));
                engine.ReadDataAsync("a.dat", () => done.Release());
                Assert.True(done.Wait(10000));
                engine.SolveAsync(() => done.Release());
                Assert.True(done.Wait(10000));
                engine.EvalAsync("printf \"%g\\n\", z;\nwrong;", () => done.Release());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.True(done.Wait(10000));
                Assert.Contains("PRINTF:3\n", output);
                Assert.Equal(2, errors.Single().LineNumber);
            }
        }

        [Fact]
        public void InterruptStopsAnAsyncEvalBeforeItsNextStatement()
        {
            const int count = 3000;
            // 3000 one-line statements, so the run is still going when Interrupt arrives.
            var statements = string.Concat(Enumerable.Range(0, count).Select(i => "param p" + i + " := " + i + ";\n"));
            using (var engine = new SELVONEX())
            using (var done = new SemaphoreSlim(0))
            {
                engine.EvalAsync(statements, () => done.Release());
                Thread.Sleep(200);
                engine.Interrupt();
                Assert.True(done.Wait(60000));
                // Fewer than all the parameters were declared, so the run stopped early.
                Assert.InRange(engine.GetParameters().Size, 0, count - 1);
                // The engine still works after an interrupt.
                engine.Eval("param q := 1;");
                Assert.Equal(1, engine.GetValue("q").Dbl);
            }
        }
    }
}
