using System;

namespace selvonex.Utils
{
    internal static class Utils
    {
        /// <summary>
        /// Puts the engine entities behind the given wrappers into a native array, in order.
        /// </summary>
        public static EntityArray CreateEntityArray(selvonex.Entities.Entity[] entities)
        {
            EntityArray array = new EntityArray(entities.Length);
            for (int i = 0; i < entities.Length; i++)
                array.setitem(i, entities[i].Impl);
            return array;
        }
    }
}
