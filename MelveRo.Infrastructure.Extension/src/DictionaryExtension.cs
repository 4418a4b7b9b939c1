/*
 * Dictionary helpers that look up or insert a key with a single hash lookup. They write through
 * the slot reference that CollectionsMarshal returns.
 */
using System.Runtime.InteropServices;

namespace MelveRo.Infrastructure.Extension
{
    public static class DictionaryExtension
    {
        public static void AddUnique<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            // A missing key already gets a default slot here, so only that new slot is filled; an
            // existing value is kept.
            ref var entry = ref CollectionsMarshal.GetValueRefOrAddDefault(dictionary, key, out bool exists);
            if (!exists)
            {
                entry = value;
            }
        }

        public static TObject? GetOrCreate<TKey, TObject>(this Dictionary<TKey, TObject> dictionary, TKey key, Func<TObject> func)
        {
            // A null dictionary yields default instead of throwing.
            if (dictionary is null)
            {
                return default;
            }

            ref var entry = ref CollectionsMarshal.GetValueRefOrAddDefault(dictionary, key, out bool exists);
            if (!exists)
            {
                try
                {
                    entry = func.Invoke();
                }
                catch
                {
                    // Drops the default placeholder the lookup inserted, so a failed factory
                    // leaves no key behind.
                    dictionary.Remove(key);
                    throw;
                }
            }

            return entry;
        }

    }

}
