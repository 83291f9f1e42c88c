/*
 * Wraps native name-keyed collections of model entities (variables, constraints, sets, objectives,
 * parameters) as enumerable C# maps. Each subclass holds one native map handle. It walks that
 * handle with begin/end iterators to yield a fresh entity wrapper per element, looks entries up by
 * name through find, and reads the count from it. The generic base only supplies the shared shape
 * and the not-found exception. Its own enumerator, indexer and Size throw, so a usable map is
 * always one of the subclasses.
 */
using System;
using System.Collections.Generic;
using selvonex.Utils;

namespace selvonex.Entities
{
    /// <summary>
    /// Base for the typed maps; the internal constructor means only code in this assembly can
    /// create one or derive a usable subclass.
    /// </summary>
    public class EntityMap<ENTITY> : System.Collections.Generic.IEnumerable<ENTITY>
    {
        internal EntityMap()
        {
        }

        /// <summary>
        /// Throws unless overridden; each typed map below replaces it with an iterator walk over
        /// its native map.
        /// </summary>
        public virtual IEnumerator<ENTITY> GetEnumerator()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Non-generic enumeration forwards to the generic override, so a foreach over the untyped
        /// interface sees the same elements.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public virtual ENTITY this[string name]
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual int Size
        {
            get {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Always throws, so an indexer that calls it on a miss never reaches its own return
        /// statement; for name x the message reads "Entity x not found."
        /// </summary>
        protected void OnKeyNotFound(string name)
        {
            throw new KeyNotFoundException("Entity " + name + " not found.");
        }
    }

    public class VariableMap : EntityMap<selvonex.Entities.Variable>
    {
        /// <summary>
        /// Native map handle passed in at construction; every member of this class reads through
        /// it, and Impl exposes it to the rest of the assembly.
        /// </summary>
        private EntityMapVariable _impl;
        internal EntityMapVariable Impl { get { return _impl; } }

        internal VariableMap(EntityMapVariable impl)
        {
            _impl = impl;
        }

        /// <summary>
        /// Lazy because of yield: nothing is read from the native map until the caller starts
        /// enumerating, and each step advances the iterator with postIncrement until it equals end.
        /// Each Variable yielded is a new wrapper around the current element, so two enumerations
        /// give distinct wrapper objects.
        /// </summary>
        override public System.Collections.Generic.IEnumerator<selvonex.Entities.Variable> GetEnumerator()
        {
            EntityMapVariable.iterator it = _impl.begin();
            EntityMapVariable.iterator end = _impl.end();

            for ( ; it.differs(end); it = it.postIncrement())
            {
                yield return new selvonex.Entities.Variable(it.__ref__());
            }
        }

        public override selvonex.Entities.Variable this[string name]
        {
            get 
            {
                // find returns the end iterator when no entry has this name; that case is turned
                // into a KeyNotFoundException before any wrapper is built.
                EntityMapVariable.iterator it = _impl.find(name);
                if (it.equals(_impl.end()))
                    OnKeyNotFound(name);
                return new selvonex.Entities.Variable(it.__ref__());
            }
        }

        public override int Size
        {
            // Reads the count from the native map on every access instead of caching it, and casts
            // it to int.
            get { return (int)_impl.size(); }
        }

    }
    public class ConstraintMap : EntityMap<Constraint>
    {
        private EntityMapConstraint _impl;
        internal EntityMapConstraint Impl { get { return _impl; } }

        internal ConstraintMap(EntityMapConstraint impl)
        {
            _impl = impl;
        }

        /// <summary>
        /// Same lazy begin-to-end walk as VariableMap, yielding a new Constraint wrapper per
        /// element.
        /// </summary>
        override public IEnumerator<selvonex.Entities.Constraint> GetEnumerator()
        {
            EntityMapConstraint.iterator it = _impl.begin();
            EntityMapConstraint.iterator end = _impl.end();

            for (; it.differs(end); it = it.postIncrement())
            {
                yield return new selvonex.Entities.Constraint(it.__ref__());
            }
        }

        public override Constraint this[string name]
        {
            get
            {
                // A name that find cannot locate throws KeyNotFoundException through
                // OnKeyNotFound.
                EntityMapConstraint.iterator it = _impl.find(name);
                if (it.equals(_impl.end()))
                    OnKeyNotFound(name);
                return new selvonex.Entities.Constraint(it.__ref__());
            }
        }

        public override int Size
        {
            get { return (int)_impl.size(); }
        }
    }
    public class SetMap : EntityMap<Set>
    {
        private EntityMapSet _impl;
        internal EntityMapSet Impl { get { return _impl; } }

        internal SetMap(EntityMapSet impl)
        {
            _impl = impl;
        }

        /// <summary>
        /// Same lazy walk, yielding a new Set wrapper per element.
        /// </summary>
        override public IEnumerator<selvonex.Entities.Set> GetEnumerator()
        {
            EntityMapSet.iterator it = _impl.begin();
            EntityMapSet.iterator end = _impl.end();

            for (; it.differs(end); it = it.postIncrement())
            {
                yield return new selvonex.Entities.Set(it.__ref__());
            }
        }

        public override selvonex.Entities.Set this[string name]
        {
            get
            {
                // A miss compares equal to end and throws before a Set is wrapped.
                EntityMapSet.iterator it = _impl.find(name);
                if (it.equals(_impl.end()))
                    OnKeyNotFound(name);
                return new selvonex.Entities.Set(it.__ref__());
            }
        }

        public override int Size
        {
            get { return (int)_impl.size(); }
        }
    }
    public class ObjectiveMap : EntityMap<Objective>
    {
        private EntityMapObjective _impl;
        internal EntityMapObjective Impl { get { return _impl; } }

        internal ObjectiveMap(EntityMapObjective impl)
        {
            _impl = impl;
        }

        /// <summary>
        /// Same lazy walk, yielding a new Objective wrapper per element.
        /// </summary>
        override public IEnumerator<selvonex.Entities.Objective> GetEnumerator()
        {
            EntityMapObjective.iterator it = _impl.begin();
            EntityMapObjective.iterator end = _impl.end();

            for (; it.differs(end); it = it.postIncrement())
            {
                yield return new selvonex.Entities.Objective(it.__ref__());
            }
        }

        public override selvonex.Entities.Objective this[string name]
        {
            get
            {
                // Lookup by name; a missing objective throws KeyNotFoundException.
                EntityMapObjective.iterator it = _impl.find(name);
                if (it.equals(_impl.end()))
                    OnKeyNotFound(name);
                return new selvonex.Entities.Objective(it.__ref__());
            }
        }

        public override int Size
        {
            get { return (int)_impl.size(); }
        }
    }
    public class ParameterMap : EntityMap<Parameter>
    {
        private EntityMapParameter _impl;
        internal EntityMapParameter Impl { get { return _impl; } }

        internal ParameterMap(EntityMapParameter impl)
        {
            _impl = impl;
        }

        /// <summary>
        /// Same lazy walk, yielding a new Parameter wrapper per element.
        /// </summary>
        override public IEnumerator<selvonex.Entities.Parameter> GetEnumerator()
        {
            EntityMapParameter.iterator it = _impl.begin();
            EntityMapParameter.iterator end = _impl.end();

            for (; it.differs(end); it = it.postIncrement())
            {
                yield return new selvonex.Entities.Parameter(it.__ref__());
            }
        }

        public override selvonex.Entities.Parameter this[string name]
        {
            get
            {
                // Lookup by name; a missing parameter throws KeyNotFoundException.
                EntityMapParameter.iterator it = _impl.find(name);
                if (it.equals(_impl.end()))
                    OnKeyNotFound(name);
                return new selvonex.Entities.Parameter(it.__ref__());
            }
        }

        public override int Size
        {
            // Count read from the native parameter map on each access.
            get { return (int)_impl.size(); }
        }
    }
}
