/*
 * Shared test fixtures: the diet model text, a new temporary directory on each call, and an engine
 * whose output, errors and warnings go to the caller's lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using selvonex;

namespace Selvonex.Tests
{
    static class Models
    {
        // Two foods, two nutrients: buy 2 of BEEF and 1 of 'HAM X' for a cost of 8.
        public const string Diet = @"
set FOOD;
set NUTR;
param cost {FOOD};
param need {NUTR};
param amount {NUTR, FOOD};
var Buy {j in FOOD} >= 0, <= 10;
minimize Total: sum {j in FOOD} cost[j] * Buy[j];
subject to Meet {i in NUTR}: sum {j in FOOD} amount[i,j] * Buy[j] >= need[i];
data;
set FOOD := BEEF 'HAM X';
set NUTR := A B;
param cost := BEEF 3 'HAM X' 2;
param need := A 5 B 4;
param amount : BEEF 'HAM X' :=
  A 2 1
  B 1 2;
";

        public static string TempDir()
        {
            // A random GUID in the name keeps each call's directory apart.
            string dir = Path.Combine(Path.GetTempPath(), "selvonex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // An engine whose output and errors are collected instead of printed or thrown.
        public static SELVONEX Routed(List<string> output, List<SELVONEXException> errors, List<SELVONEXException> warnings = null)
        {
            var engine = new SELVONEX();
            engine.EnableOutputRouting();
            engine.EnableErrorAndWarningRouting();
            // Each handler locks its list, since the async tests may run handlers on another
            // thread.
            engine.Output += (kind, msg) => { lock (output) output.Add(kind + ":" + msg); };
            engine.Error += e => { lock (errors) errors.Add(e); };
            // Warnings are collected only when a list is passed.
            if (warnings != null)
                engine.Warning += e => { lock (warnings) warnings.Add(e); };
            return engine;
        }
    }
}
