using System;

namespace selvonex.Entities
{
    /// <summary>
    /// A declared entity of the model: a variable, constraint, objective, parameter or set.
    /// </summary>
    public class Entity
    {
        private global::Entity _impl;
        internal global::Entity Impl { get { return _impl; } }

        internal Entity(global::Entity impl)
        {
            _impl = impl;
        }

        public string Name { get { return _impl.name(); } }

        public int IndexArity { get { return _impl.indexarity(); } }

        public bool IsScalar { get { return _impl.isScalar(); } }

        public int NumInstances { get { return _impl.numInstances(); } }

        public string[] IndexingSets
        {
            get
            {
                StringArray sets = _impl.getIndexingSets();
                string[] ret = new string[sets.size()];
                for (int i = 0; i < ret.Length; i++)
                    ret[i] = sets.getitem(i);
                sets.Dispose();
                return ret;
            }
        }

        /// <summary>
        /// The declaration of the entity.
        /// </summary>
        public override string ToString()
        {
            return _impl.toString();
        }

        /// <summary>
        /// The index columns of the instances, then their values.
        /// </summary>
        public DataFrame GetValues()
        {
            return new DataFrame(_impl.getValues());
        }

        /// <summary>
        /// The index columns of the instances, then a column per suffix (such as val, lb, ub, dual).
        /// </summary>
        public DataFrame GetValues(params string[] suffixes)
        {
            return new DataFrame(_impl.getValues(suffixes, suffixes.Length));
        }

        /// <summary>
        /// Assigns the rows of data to a parameter or set; for a parameter, rows not given keep their
        /// values.
        /// </summary>
        public void SetValues(DataFrame data)
        {
            _impl.setValues(data.Impl);
        }
    }

    public class Variable : Entity
    {
        internal Variable(global::Entity impl) : base(impl) { }
    }

    public class Constraint : Entity
    {
        internal Constraint(global::Entity impl) : base(impl) { }
    }

    public class Objective : Entity
    {
        internal Objective(global::Entity impl) : base(impl) { }
    }

    public class Parameter : Entity
    {
        internal Parameter(global::Entity impl) : base(impl) { }
    }

    public class Set : Entity
    {
        internal Set(global::Entity impl) : base(impl) { }
    }
}
