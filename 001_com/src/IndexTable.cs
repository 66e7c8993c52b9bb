/*
 * Base for singleton tables loaded from spreadsheet files under res/table/. The first access to
 * rows, keys, lookups or enumeration calls the subclass's Init. Load parses a file's rows, appends
 * them to any loaded earlier, and rebuilds the key dictionary from all rows using the given key
 * function. Reload clears every cache, including the case-insensitive one, and runs Init again.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using valvanor.asset;

public abstract class IndexTable<T, R> : Singleton<T>, IEnumerable<KeyValuePair<string, R>> where T : new() where R : class, new()
{
    Dictionary<string, R> indexer;
    List<R> rows;
    public bool trimSpace;
    public bool allowNullRow;
    protected abstract void Init();

    IEnumerator<KeyValuePair<string, R>> IEnumerable<KeyValuePair<string, R>>.GetEnumerator() {
        return Indexer.GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator() {
        return Indexer.GetEnumerator();
    }
    protected Dictionary<string, R> Indexer {
        get {
            LazyInit();
            return indexer;
        }
    }
    public List<R> Rows {
        get {
            LazyInit();
            return rows;
        }
    }
    protected bool initialized {
        get {
            // Until Load's callback assigns rows, every access calls Init again.
            return rows != null;
        }
    }
    protected void Load(string filename, Converter<R, string> index) {
        Initializer.GetBytes("res/table/" + filename, b =>
        {
            SpreadSheet sheet = new SpreadSheet(b);
            // trimSpace and allowNullRow are read when the bytes arrive, so set them before Init
            // runs.
            sheet.allowNullRow = allowNullRow;
            sheet.trimSpace = trimSpace;
            if (rows == null) {
                rows = sheet.GetRows<R>();
            } else {
                rows.AddRange(sheet.GetRows<R>());
            }
            this.indexer = rows.ToDictionary(index);
        }
        );
    }

    public void Reload() {
        indexer = null;
        rows = null;
        icIndexer = null;
        Init();
    }
    public void LazyInit()
    {
        if (rows == null)
        {
            Init();
        }
    }
    Dictionary<string, R> icIndexer;
    public R GetRowIgnoreCase(string id) {
        if (icIndexer == null) {
            icIndexer = new Dictionary<string, R>();
            foreach (var kv in Indexer) {
                // Keys that differ only in case collapse to one entry, and the later one in
                // enumeration order wins.
                icIndexer[kv.Key.ToLower()] = kv.Value;
            }
        }
        // A null id throws on ToLower.
        return icIndexer.Get(id.ToLower());
    }
    public R GetRow(string id)
    {
        return Indexer.Get(id);
    }
    public IEnumerable<string> Keys {
        get {
            return Indexer.Keys;
        }
    }
    public List<R> GetListAll()
    {
        List<R> list = new List<R>();
        foreach (var r in Indexer.Values)
        {
            list.Add(r);
        }
        return list;
    }
}
