/*
 * Presents a native SELVONEXBase instance as a .NET class: most public methods forward directly to
 * it, and entity lookups wrap the native results in the classes from selvonex.Entities. Output,
 * error and warning callbacks from the native side reach .NET events only after
 * EnableOutputRouting or EnableErrorAndWarningRouting installs a bridge handler that calls back
 * into this object. Asynchronous calls take an Action that is wrapped as a Runnable for the native
 * side to run. Dispose closes and releases the native instance once; later Dispose calls do
 * nothing.
 */
using System;
using selvonex.Entities;
using selvonex.Utils;

namespace selvonex
{
    public class SELVONEX : IDisposable
    {
        /// <summary>
        /// Native instance every member works through; created in the constructor and released in
        /// Dispose.
        /// </summary>
        private SELVONEXBase _impl;
        #region Events
        /// <summary>
        /// Held in a field so the bridge object stays reachable for as long as this instance after
        /// being handed to setOutputHandler.
        /// </summary>
        private BridgeOutput _bridgeOutputHandler;
        /// <summary>
        /// Raised with the kind and text of each message once output routing is enabled; with no
        /// subscribers the message is dropped.
        /// </summary>
        public event Action<Kind, string> Output;

        private BridgeError _bridgeErrorHandler;
        /// <summary>
        /// Error and Warning are raised separately through one BridgeError, which sends error and
        /// warning callbacks to different handlers.
        /// </summary>
        public event Action<SELVONEXException> Error;
        public event Action<SELVONEXException> Warning;

        /// <summary>
        /// After calling this function, all client output is routed to "Output"
        /// event. Should be called after the SELVONEX constructor.
        /// </summary>
        public void EnableOutputRouting()
        {
            _bridgeOutputHandler = new BridgeOutput(this.HandleOutput);
            _impl.setOutputHandler(_bridgeOutputHandler);
        }


        /// <summary>
        /// After calling this function, all client errors are routed to "Error" events.
        /// Should be called after the SELVONEX constructor.
        /// </summary>
        public void EnableErrorAndWarningRouting()
        {
            // Both handlers are bound now; events subscribed later are still seen, because
            // HandleError and HandleWarning read the events at the time of each call.
            _bridgeErrorHandler = new BridgeError(this.HandleError, this.HandleWarning);
            _impl.setErrorHandler(_bridgeErrorHandler);
        }

        /// <summary>
        /// Adapts a .NET delegate to the native OutputHandler by overriding output and passing kind
        /// and message straight through.
        /// </summary>
        class BridgeOutput : OutputHandler
        {
            private Action<Kind, string> _handler;
            public BridgeOutput(Action<Kind, string> handler)
            {
                _handler = handler;
            }
            public override void output(Kind kind, String msg)
            {
                _handler(kind, msg);
            }
        }

        /// <summary>
        /// Lets an Action serve as a native Runnable; the async methods below use it for their
        /// callbacks.
        /// </summary>
        class BridgeRunnable : Runnable
        {
            private Action _run;
            public BridgeRunnable(Action run)
            {
                _run = run;
            }
            public override void run()
            {
                _run();
            }
        }
        /// <summary>
        /// Splits native error and warning callbacks between two delegates.
        /// </summary>
        class BridgeError : ErrorHandler
        {
            private Action<SELVONEXException> _errorHandler;
            private Action<SELVONEXException> _warningHandler;

            public BridgeError(Action<SELVONEXException> errorHandler, Action<SELVONEXException> warningHandler)
            {
                _errorHandler = errorHandler;
                _warningHandler = warningHandler;
            }

            public override void error(SELVONEXException arg0)
            {
                // Subscribers get a new exception built from the source name, line number, offset
                // and message of arg0, not arg0 itself.
                var copy = new SELVONEXException(arg0.SourceName, arg0.LineNumber, arg0.Offset, arg0.Message);
                _errorHandler(copy);
            }

            public override void warning(SELVONEXException arg0)
            {
                var copy = new SELVONEXException(arg0.SourceName, arg0.LineNumber, arg0.Offset, arg0.Message);
                _warningHandler(copy);
            }
        }

        private void HandleOutput(Kind kind, string msg)
        {
            // The null check keeps a message with no subscribers from throwing
            // NullReferenceException.
            if (Output != null)
                Output(kind, msg);
        }
        private void HandleError(SELVONEXException exc)
        {
            if (Error != null)
                Error(exc);
        }

        private void HandleWarning(SELVONEXException exc)
        {
            if (Warning != null)
                Warning(exc);
        }
        #endregion

        /// <summary>
        /// Set once Dispose(bool) has run, so repeated Dispose calls skip the close and release.
        /// </summary>
        private bool disposedValue = false;        // To detect redundant calls

        #region Constructors
        public SELVONEX()
        {
            _impl = new SELVONEXBase();
        }
        public SELVONEX(Environment e)
        {
            _impl = new SELVONEXBase(e);
        }
        #endregion

        #region Public
        public void Eval(string SELVONEXStatements)
        {
            _impl.eval(SELVONEXStatements);
        }

        public void Reset()
        {
            _impl.reset();
        }

        public void Close()
        {
            _impl.close();
        }

        public void Solve()
        {
            _impl.solve();
        }

        public void Read(string filename)
        {
            _impl.read(filename);
        }

        public void ReadData(string filename)
        {
            _impl.readData(filename);
        }

        /// <summary>
        /// With no argument the current working directory is returned; with one, cd is called with
        /// the new directory and its return value passed back.
        /// </summary>
        public string Cd(string directoryName = null)
        {
            if (directoryName == null)
                return _impl.cd();
            else
                return _impl.cd(directoryName);
        }

        public void ReadTable(String tableName)
        {
            _impl.readTable(tableName);
        }
        
        private void WriteTable(String tableName)
        {
            _impl.writeTable(tableName);
        }

        public void Interrupt()
        {
            _impl.interrupt();
        }

        /// <summary>
        /// cb is wrapped in a BridgeRunnable whose run invokes it; when it runs is up to the native
        /// evalAsync.
        /// </summary>
        public void EvalAsync(string SELVONEXStatements, Action cb)
        {
            _impl.evalAsync(SELVONEXStatements, new BridgeRunnable(cb));
        }

        public void SolveAsync(Action cb)
        {
            _impl.solveAsync( new BridgeRunnable(cb) );
        }

        public void ReadAsync(string filename, Action cb)
        {
            _impl.readAsync( filename, new BridgeRunnable(cb) );
        }

        public void ReadDataAsync(string filename, Action cb)
        {
            _impl.readDataAsync( filename, new BridgeRunnable(cb) );
        }

        /// <summary>
        /// The native display takes the array with its length passed separately.
        /// </summary>
        public void Display(params string[] args)
        {
            _impl.display(args, args.Length);
        }

        /// <summary>
        /// Entities are packed into a native EntityArray, then wrapped with their count in
        /// EntityArgs before expand is called; Show uses the same two steps.
        /// </summary>
        public void Expand(params selvonex.Entities.Entity[] entities)
        {
            EntityArray entityArray = Utils.Utils.CreateEntityArray(entities);
            _impl.expand(EntityArgs.Factory(entityArray, (uint)entities.Length));
        }

        public void Show(params selvonex.Entities.Entity[] entities)
        {
            EntityArray entityArray = Utils.Utils.CreateEntityArray(entities);
            _impl.show(EntityArgs.Factory(entityArray, (uint)entities.Length));
        }

        /// <summary>
        /// Getting reads the directory through cd with no argument; setting passes the value to cd.
        /// </summary>
        private string WorkingDirectory { get { return _impl.cd(); } set { _impl.cd(value); } }

        private bool IsRunning { get { return _impl.isRunning(); } }
        private bool IsBusy { get { return _impl.isBusy(); } }

        /// <summary>
        /// Each call wraps the map returned by getVariables in a new VariableMap; iteration and
        /// lookup then go through that native map, and the other Get...s methods do the same for
        /// their kinds.
        /// </summary>
        public selvonex.Entities.VariableMap GetVariables()
        {
            EntityMapVariable map = _impl.getVariables();
            return new selvonex.Entities.VariableMap(map);
        }

        public selvonex.Entities.ConstraintMap GetConstraints()
        {
            EntityMapConstraint map = _impl.getConstraints();
            return new selvonex.Entities.ConstraintMap(map);
        }

        public selvonex.Entities.ObjectiveMap GetObjectives()
        {
            EntityMapObjective map = _impl.getObjectives();
            return new selvonex.Entities.ObjectiveMap(map);
        }

        public selvonex.Entities.SetMap GetSets()
        {
            EntityMapSet map = _impl.getSets();
            return new selvonex.Entities.SetMap(map);
        }

        public selvonex.Entities.ParameterMap GetParameters()
        {
            EntityMapParameter map = _impl.getParameters();
            return new selvonex.Entities.ParameterMap(map);
        }

        public selvonex.Entities.Entity GetEntity(string name)
        {
            // The native entity is wrapped as a Variable when it tests as one, so callers can
            // downcast; every other kind comes back as a plain Entity.
            var entity = _impl.getEntity(name);
            if (entity is Variable)
                return new selvonex.Entities.Variable(entity);
            return new selvonex.Entities.Entity(entity);
        }

        public selvonex.Entities.Variable GetVariable(string name)
        {
            return new selvonex.Entities.Variable(_impl.getVariable(name));
        }

        public selvonex.Entities.Constraint GetConstraint(string name)
        {
            return new selvonex.Entities.Constraint(_impl.getConstraint(name));
        }

        public selvonex.Entities.Objective GetObjective(string name)
        {
            return new selvonex.Entities.Objective(_impl.getObjective(name));
        }

        public selvonex.Entities.Parameter GetParameter(string name)
        {
            return new selvonex.Entities.Parameter(_impl.getParameter(name));
        }

        public selvonex.Entities.Set GetSet(string name)
        {
            return new selvonex.Entities.Set(_impl.getSet(name));
        }

        /// <summary>
        /// Returns the Variant from getValue unchanged, without wrapping.
        /// </summary>
        public Variant GetValue(string scalarExpression)
        {
            return _impl.getValue(scalarExpression);
        }

        public DataFrame GetData(params string[] statements)
        {
            // The statements and their count go to the native getData; the result is wrapped in a
            // DataFrame.
            return new DataFrame(_impl.getData(statements, statements.Length));
        }

        public void SetData(DataFrame df, string setName = null)
        {
            // With no set name the data frame's native handle goes to the one-argument setData;
            // otherwise the name is passed too.
            if (setName == null)
                _impl.setData(df.Impl);
            else
                _impl.setData(df.Impl, setName);
        }
        #endregion
        #region IDisposable Support
        // This code added to correctly implement the disposable pattern.
        protected virtual void Dispose(bool disposing)
        {
            // disposing is true when called from Dispose(); the native instance is closed only on
            // that path, but Dispose on the handle runs on both.
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (_impl != null)
                        _impl.close();
                }
                _impl.Dispose();
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }

        #region Options
        /// <summary>
        /// Each overload sends the value to the native setter for its type, so the C# type of value
        /// picks string, double, int or bool storage.
        /// </summary>
        public void SetOption(string name, string value)
        {
            _impl.setOption(name, value);
        }
        
        public void SetOption(string name, double value)
        {
            _impl.setDblOption(name, value);
        }

        public void SetOption(string name, int value)
        {
            _impl.setIntOption(name, value);
        }

        public void SetOption(string name, bool value)
        {
            _impl.setBoolOption(name, value);
        }

        public string GetOption(string name)
        {
            var value = _impl.getOption(name);
            // An option with no value comes back as null; otherwise the native string is returned.
            return (value.hasValue()) ? value.value() : null;
        }

        public int? GetIntOption(string name)
        {
            var value = _impl.getIntOption(name);
            // The typed getters follow the same rule, returning a null int, double or bool when
            // the option has no value.
            return (value.hasValue()) ? value.value() : null;
        }

        public double? GetDblOption(string name)
        {
            var value = _impl.getDblOption(name);
            return (value.hasValue()) ? value.value() : null;
        }

        public bool? GetBoolOption(string name)
        {
            var value = _impl.getBoolOption(name);
            return (value.hasValue()) ? value.value() : null;
        }
        #endregion

        public override string ToString()
        {
            // Text comes from the native toString.
            return _impl.toString();
        }
        #endregion
    }
}
