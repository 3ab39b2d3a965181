/*
 * Keeps reusable instances of prefabs. Each GameObjectPool holds one prefab and a list of entries,
 * each pairing an instance with a free flag; it creates instances on demand and toggles them
 * active as they are lent out and handed back. PoolManager is a single, lazily created instance
 * that maps resource paths to pools. It creates a pool the first time a path is borrowed from and
 * routes returns back by the same path. Callers must return an object under the path it was
 * borrowed with, because a return under an unknown path destroys the object instead of pooling it.
 */
using UnityEngine;
using System.Collections.Generic;



public class GameObjectPool
{

    //对象池 的 游戏.(池内方法)
	private class Poolable
	{
        //构造
        public Poolable()
        {

        }

		public GameObject obj;
        /// <summary>
        /// 是否可借出
        /// </summary>
		public bool borrowable;
	}


    /// <summary>
    /// 资源预设体
    /// </summary>
	private GameObject _prefab;

    /// <summary>
    /// 当前借出物体的数量
    /// </summary>
	private int _borrowedCount = 0;

    /// <summary>
    /// 对象 池
    /// </summary>
    private List<Poolable> _poolables = new List<Poolable>();

    /// <summary>
    /// 传入对话池资源路径构造池
    /// </summary>
    /// <param name="prefabPath"></param>
    public GameObjectPool(string prefabPath)
    {
        // If loading fails, an error is logged but the pool is still built with a null prefab.
        GameObject prefab = Resources.Load<GameObject>(prefabPath);
        if (prefab == null)
            Debug.LogError("Can't load prefab at:" + prefabPath);
        _prefab = prefab;
    }

    /// <summary>
    /// 传入对话池对应的预设体构造池
    /// </summary>
    /// <param name="prefab"></param>
    public GameObjectPool(GameObject prefab)
    {
        _prefab = prefab;
    }

    /// <summary>
    /// 池的属性，获取当前借出物体数量
    /// </summary>
    public int BorrowedCount
    {
        get
        {
            return  _borrowedCount;
        }
    }

    /// <summary>
    /// 【return a object】
    /// 创建预设体
    /// </summary>
    /// <returns></returns>
    private Poolable CreateObject()
    {
        // New entries start free, so the scan in Borrow picks up a freshly added one.
        return new Poolable() { obj = GameObject.Instantiate(_prefab), borrowable = true };
    }

    //借一个对象
    public GameObject Borrow(bool insWhenBorrowFail=true)
    {
        // When every entry is lent out (for example 2 borrowed of 2 entries) and creation is
        // allowed, one instance is added so the scan below finds a free entry. With creation off,
        // the scan finds none and null is returned.
        if(_borrowedCount >= _poolables.Count && insWhenBorrowFail)
        {
            _poolables.Add( CreateObject() );
        }
        // Takes the first free entry in list order, so earlier instances are reused before later
        // ones.
        foreach(var poolable in _poolables)
        {
            if(poolable.borrowable)
            {
                poolable.borrowable = false;
                _borrowedCount ++;
                poolable.obj.SetActive( true );
                return poolable.obj;
            }
        }

        return null;
    }

    //还一个对象
    public void Return(GameObject obj)
    {
        foreach(var poolable in _poolables)
        {
            // Matches by Equals against each stored instance; an object the pool did not create
            // falls through to the warning without changing the count.
            if( poolable.obj.Equals(obj) )
            {
                poolable.obj.SetActive(false);
                poolable.borrowable = true;
                _borrowedCount --;
                return ;
            }
        }
        Debug.LogWarning("Returning object does not below the pool:" + obj.name);
    }

    //销毁池中所有对象
    public void Destroy()
    {
        // Destroys the scene objects but leaves the entries and the borrowed count as they were.
        foreach(var poolable in _poolables)
        {
            if(poolable != null)
                GameObject.Destroy(poolable.obj);
        }
    }

}

public class PoolManager
{
    //创建一个 对象池管理的实例
    private static PoolManager _instance;
	private PoolManager()
	{
	}

    public static PoolManager Instance
    {
        get
        {
            // Created on first access; later reads return the same manager.
            if (_instance == null)
                _instance = new PoolManager();
            return _instance;
        }
    }

    /// <summary>
    /// 资源池
    /// </summary>
    public Dictionary<string, GameObjectPool> _resourcePool = new Dictionary<string, GameObjectPool>();
    /// <summary>
    /// 借不到对象是否实例化
    /// </summary>
    private bool _insWhenBorrowFail = true;
    /// <summary>
    /// 根据资源路径加载创建池
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public bool InitResource(string path)
    {
        if (_resourcePool.ContainsKey(path))
            return true;
        
        var pool = new GameObjectPool(path);
        if (pool == null)
            return false;

        _resourcePool[path] = pool;
        return true;
    }
    /// <summary>
    /// 清除资源池
    /// </summary>
    public void Clear()
    {
        _resourcePool.Clear();
    }

    /// <summary>
    /// 销毁资源池
    /// </summary>
    public void Destroy()
    {
        foreach(var pool in _resourcePool.Values)
        {
            pool.Destroy();
        }
        // Pools destroy their objects before the dictionary is cleared, unlike Clear alone, which
        // drops the pools and leaves their objects in the scene.
        Clear();
    }

    /// <summary>
    ///【传入一个路径返回一个物体】 根据资源路径得到物体
    /// 如果资源池中已经有该资源，则直接
    /// 借用池中已存在的资源；
    /// 若无， 则 重新创建该类型的资源 池
    /// ，并返回 一个 该类型 资源 的 实例 object
    /// </summary>
    /// <param name="path"></param>
    /// <param name="ins"></param>
    /// <returns></returns>
    public GameObject BorrowResource(string path, bool ins=true)
    {
        // Overwritten by each call, so it only reflects the latest borrow.
        _insWhenBorrowFail = ins;
        if (_resourcePool.ContainsKey(path))
        {
            return _resourcePool[path].Borrow(_insWhenBorrowFail);
        }
        // The first borrow under a new path creates its pool; that pool is empty, so passing ins
        // as false returns null.
        GameObjectPool pool = new GameObjectPool(path);
        _resourcePool[path] = pool;
        return pool.Borrow(_insWhenBorrowFail);
    }
    
    /// <summary>
    /// 还资源
    /// </summary>
    /// <param name="path"></param>
    /// <param name="go"></param>
    public void ReturnResource(string path, GameObject go)
    {
        if(!_resourcePool.ContainsKey(path))
        {
            // An object handed back under a path with no pool is destroyed rather than kept.
            GameObject.Destroy(go);
            return;
        }
        _resourcePool[path].Return(go);
    }
}
