/*
 * Spawns and recycles effect and model instances through PathologicalGames SpawnPools, creating
 * the factory object, its pools and per-prefab pools on demand. Awake, triggered by the first
 * Instance read, creates the skill-effect pool and registers two prefabs in it. init is a
 * coroutine that preloads the prefabNames effects one per frame, then hides the skill pool. Spawn
 * lowercases the name, loads the prefab through ResourceManager the first time that name is seen,
 * and returns an instance at the pool's origin; the Despawn methods hand instances back.
 * CreateModlePool replaces the pool that earlier model spawns came from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class ObjectFactory : MonoBehaviour
{
    #region  【j移动特效相关的字段

    #region v1.2

    //释放,移动的特效池名称
    public string skillPoolName = "SkillEffect";
    //生成模型的特效池名称
    private string modlePoolName = "Modle";

    //缓存的瞬移特效预设体名称
    public Dictionary<long, string> prefabNames = new Dictionary<long, string>();

    //计算缓存的npc名称
    private Dictionary<long, string> npcNames = new Dictionary<long, string>();

    //缓存模型ID
    private List<int> modles = new List<int>();


    //释放技能的特效
    public SpawnPool pool;
    //生成模型的特效
    public SpawnPool modlePool;



    #endregion

    #region 点地面特效缓存

    /// <summary>
    /// UI的点击特效索引号起始值
    /// </summary>
    private const long UIEffectKeyStartIndex = 2000L;
    private GameObject clickEffectGo = null;

    /// <summary>
    /// Spawns the ground-click effect from the effect pool on first read and caches it. Unity's ==
    /// null is also true once the cached object is destroyed, so a destroyed effect is spawned
    /// again. Passing 2 makes that prefab pool preload 2 and cap at 2.
    /// </summary>
    public GameObject ClickEffectGO
    {
        get
        {
            if (clickEffectGo == null)
            {
                Transform trans = Spawn("DianDiMian", PoolResType.Effect, 2);
                if (trans != null)
                {
                    clickEffectGo = trans.gameObject;
                }
            }
            return clickEffectGo;
        }
    }
    #endregion
    #endregion

    #region Singleton


    private static ObjectFactory mInstance;


    /// <summary>
    /// Builds a new GameObject carrying this component on first read. AddComponent runs Awake
    /// immediately, so pool exists by the time the instance is returned. mInstance is assigned only
    /// here, so an ObjectFactory already placed in a scene is not picked up.
    /// </summary>
    public static ObjectFactory Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject go = new GameObject("ObjectFactory");
                mInstance = go.AddComponent<ObjectFactory>();
            }
            return mInstance;
        }
    }
    #endregion
    /// <summary>
    /// Static and set only after the preload coroutine completes, so init preloads once per
    /// process.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// Registers 3dModelAgent and JuFengPo_ShiFa with preload 5 and limit 50, under names that are
    /// not lowercased, unlike names passed through Spawn.
    /// </summary>
    private void Awake()
    {
        
        pool = CreatePoolByType(skillPoolName);
        CreatePrefabPool("3dModelAgent", pool, 5, 50);
        CreatePrefabPool("JuFengPo_ShiFa", pool, 5, 50);
    }
    /// <summary>
    /// Must be driven as a coroutine, for example via StartCoroutine or by yielding it; a call
    /// after the first completed run does nothing.
    /// </summary>
    public System.Collections.IEnumerator init()
    {
        if (!inited)
        {
            yield return CreateEffectPool();
            inited = true;

        }
    }
   
    #region 基础方法
    /// <summary>
    /// 创建技能表现的特效，
    /// </summary>
    IEnumerator CreateEffectPool()
    {

        //预加载瞬移特效
        prefabNames.Add(UIEffectKeyStartIndex, "UiAnXia");
        int count = prefabNames.Count;
        float index = 0;
        // Adding key 2000 a second time would throw; init's inited flag prevents a second run
        // after the first completes.
        foreach (long key in prefabNames.Keys)
        {
            index++;
            string str = prefabNames[key];
            // Spawning one instance creates the prefab pool with Spawn's default preload and cap
            // of 5. The instance is then deactivated, and the yield spreads the loads over frames.
            GameObject objEffect =  Spawn(str, PoolResType.Effect).gameObject;
            objEffect.SetActive(false);

            yield return 0;
        }

        // Runs only after every entry has been spawned, hiding the skill pool as a whole,
        // including the prefabs registered in Awake.
        HideAllSkills();
    }
    /// <summary>
    /// 创建模型池
    /// </summary>
    public void CreateModlePool(int mapId)
    {
        //删除池
        if (PoolManager.Pools.ContainsKey(modlePoolName))
        {
            // Destroys any existing model pool before a fresh one is made, so prefab pools
            // registered by earlier Spawn calls are rebuilt on next use.
            PoolManager.Pools.Destroy(modlePoolName);
        }
        modlePool = null;
        modles.Clear();

        npcNames.Clear();

        modlePool = PoolManager.Pools.Create(modlePoolName);
        modlePool.group.parent = transform;
    }

    /// <summary>
    /// 创建一个池，在需要的时候
    /// </summary>
    public SpawnPool CreatePoolByType(string poolName)
    {
        // Returns an existing pool unchanged, so only the first creation parents it under the
        // factory.
        if (PoolManager.Pools.ContainsKey(poolName))
            return PoolManager.Pools[poolName];
        // Create the PoolManager
        SpawnPool pool1 = PoolManager.Pools.Create(poolName);
        pool1.group.parent = transform;
        return pool1;
    }
    /// <summary>
    /// 得到池子
    /// </summary>
    public SpawnPool GetPoolByType(string poolName)
    {
        if (PoolManager.Pools.ContainsKey(poolName))
        {
            return PoolManager.Pools[poolName];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="poolName">池子名</param>
    /// <param name="transform">transform</param>
    public void Despawn(string poolName, Transform transform)
    {
        // Empty names, null transforms and unknown pools are ignored without logging.
        if (string.IsNullOrEmpty(poolName) || transform == null)
        {
            return;
        }
        SpawnPool pool = GetPoolByType(poolName);
        if (pool != null)
        {
            pool.Despawn(transform, pool.group);
        }
    }
    /// <summary>
    /// 销毁池
    /// </summary>
    public void DestroyPool(string poolName)
    {
        if (string.IsNullOrEmpty(poolName))
        {
            Debug.LogError("poolName is null");
            return;
        }
        PoolManager.Pools.Destroy(poolName);
    }

    /// <summary>
    /// Registers a prefab pool with every option settable; SpawnNew calls it only when sp has no
    /// entry for that name.
    /// </summary>
    public void CreatePrefabPoolNew(SpawnPool sp,string name, int preloadAmount = 1, bool cullDespawned = true
        , int cullAbove = 50, int cullDelay = 60, int limitAmount = 100
        , bool limitFIFO = true, int preloadFrames = 2, float preloadDelay = 0.0f
        , int cullMaxPerPass = 5 ,bool preloadTime = false, bool limitInstances = false)
    {
        var prefab = ResourceManager.Load(name, true) as GameObject;
        if (prefab == null)
        {
            SLog.error("Does not exist skillEffect:" + name);
            return;
        }

        // Create a Prefab Pool options object using the prefab
        PrefabPool prefabPool = new PrefabPool(prefab.transform);

        // preloadAmount: The number of copies to initially load.
        prefabPool.preloadAmount = preloadAmount;

        // cullDespawned: Destroy extra items when they are despawned.
        prefabPool.cullDespawned = cullDespawned;

        //cullAbove: The number of copies to leave after culling.
        prefabPool.cullAbove = cullAbove;

        //cullDelay: How long to wait between destroying extra items.Zero means on the next method call
        prefabPool.cullDelay = cullDelay;

        // limitInstances: Absolute limit to the instances of this prefab
        prefabPool.limitInstances = limitInstances;

        prefabPool.limitAmount = limitAmount;

        //	limitFIFO: When limit is reached, oldest instances are despawned and recycled if true,
        //otherwise acts like an ObjectPool(i.e., never exceeds the limit, Spawn() returns null).
        prefabPool.limitFIFO = limitFIFO;

        //preloadFrames: how many frames to wait before preloading every preloadDelay seconds.
        prefabPool.preloadFrames = preloadFrames;

        //preloadDelay: How long to wait between preloading instances
        prefabPool.preloadDelay = preloadDelay;

        //preloadTime: If true, preloads preloadAmount instances timewise instead of framewise.
        prefabPool.preloadTime = preloadTime;

        //cullMaxPerPass: Limit to the culled instances in one pass
        prefabPool.cullMaxPerPass = cullMaxPerPass;

        sp.CreatePrefabPool(prefabPool);
    }

    /// <summary>
    ///  Spawn the Asset with all the options used in PoolManager.CreatePrefabPool() (preloadAmount, etc...)
    /// </summary>
    public Transform SpawnNew(string poolName, string prefabName, int preloadAmount = 1, bool cullDespawned = true
        , int cullAbove = 50, int cullDelay = 60, int limitAmount = 100
        , bool limitFIFO = true, int preloadFrames = 2, float preloadDelay = 0.0f
        , int cullMaxPerPass = 5, bool preloadTime = false, bool limitInstances = false)
    {


        Transform trans = null;
        if (string.IsNullOrEmpty(poolName) || string.IsNullOrEmpty(prefabName))
        {
            Debug.LogError("poolName或prefabName名字为空");
            return trans;
        }
        // Lowercased so lookups and ResourceManager.Load use one spelling; "Fx_Hit" and "fx_hit"
        // share a prefab pool.
        prefabName = prefabName.ToLower();

        SpawnPool pool = CreatePoolByType(poolName);
        if (pool != null)
        {
            // The option arguments matter only on a name's first spawn; later calls reuse the
            // existing prefab pool and ignore them.
            if (pool.prefabs != null && !pool.prefabs.ContainsKey(prefabName))
            {
                CreatePrefabPoolNew(pool, prefabName, preloadAmount, cullDespawned, cullAbove
                    , cullDelay, limitAmount, limitFIFO, preloadFrames
                    , preloadDelay, cullMaxPerPass, preloadTime, limitInstances);

            }

            trans = pool.Spawn(prefabName, pool.transform);
        }
        if (trans != null)
        {
            // Reset to the pool object's origin; callers position the instance themselves.
            trans.transform.localPosition = Vector3.zero;
        }else
        {
            Debug.LogError(Extensions.FormatMore("prefabName名字不正确==>", prefabName, "===="));
        }
        
        return trans;
    }
    /// <summary>
    /// 创建喷池
    /// </summary>
    /// <param name="name">预设体资源名字</param>
    /// <param name="sp">池子</param>
    /// <param name="preloadAmount">预先加载的数量</param>
    /// <param name="limitAmount">上限</param>
    public void CreatePrefabPool(string name, SpawnPool sp,int preloadAmount,int limitAmount)
    {
        // Fixed policy on top of the given counts: cullAbove equals limitAmount, culling waits 1
        // second, and instance limiting stays off.
        var prefab = ResourceManager.Load(name, true) as GameObject;
        if (prefab == null)
        {
            SLog.error("Does not exist skillEffect:" + name);
            return;
        }

        // Create a Prefab Pool options object using the prefab
        PrefabPool prefabPool = new PrefabPool(prefab.transform);
        prefabPool.preloadAmount = preloadAmount;
        prefabPool.cullDespawned = true;
        prefabPool.cullAbove = limitAmount;
        prefabPool.cullDelay = 1;
        prefabPool.limitInstances = false;
        prefabPool.limitAmount = limitAmount;
        prefabPool.limitFIFO = true;
        sp.CreatePrefabPool(prefabPool);
    }


    /// <summary>
    /// 隐藏所有的特效
    /// </summary>
    public void HideAllModles()
    {
        if (PoolManager.Pools.ContainsKey(modlePoolName))
        {
            PoolManager.Pools.Hide(modlePoolName);
        }
    }
    public void HideAllSkills()
    {
        if (PoolManager.Pools.ContainsKey(skillPoolName))
        {
            PoolManager.Pools.Hide(skillPoolName);
        }
    }
    /// <summary>
    /// Each Hide is skipped when its pool has not been created yet.
    /// </summary>
    public void HideAllPool()
    {
        if (PoolManager.Pools.ContainsKey(modlePoolName))
        {
            PoolManager.Pools.Hide(modlePoolName);
        }
        if (PoolManager.Pools.ContainsKey(skillPoolName))
        {
            PoolManager.Pools.Hide(skillPoolName);
        }
       
    }
    #endregion

    #region 移动特效相关代码

    /// <summary>
    /// 生成特效或模型
    /// </summary>
    /// <param name="prefabName">预设体名称</param>
    /// <param name="type">池子类型</param>
    /// <param name="preloadAmount">预先加载的数量</param>
    public Transform Spawn(string prefabName, PoolResType type = PoolResType.Model, int preloadAmount = 5)
    {
        Transform trans = null;
        if (string.IsNullOrEmpty(prefabName))
        {
            return trans;
        }
        prefabName = prefabName.ToLower();
        // Models use preloadAmount as preload with a cap of 20 per prefab. Effects use
        // preloadAmount as both preload and cap, so the default gives 5 of each.
        if (type == PoolResType.Model)
        {
            if (modlePool == null)
            {
                modlePool = CreatePoolByType(modlePoolName);
            }
            if (modlePool != null)
            {
                if ((modlePool.prefabs != null && !modlePool.prefabs.ContainsKey(prefabName)))
                {
                    CreatePrefabPool(prefabName, modlePool, preloadAmount,20);
                }
                trans = modlePool.Spawn(prefabName, modlePool.transform);
            }
            if (trans == null)
            {
                Debug.LogError(Extensions.FormatMore("模型名字不正确==", prefabName, "===="));
            }
            else
            {
                // Tilts models to the game's default angle around X and resets Y and Z rotation to
                // 0.
                trans.eulerAngles = new Vector3(GameMain.modelDefaultAngle, 0f, 0f);
            }
        }
        else if (type == PoolResType.Effect)
        {
            if (pool == null)
            {
                pool = CreatePoolByType(skillPoolName);
            }
            if (pool != null)
            {
                if ((pool.prefabs != null && !pool.prefabs.ContainsKey(prefabName)))
                {
                    CreatePrefabPool(prefabName, pool, preloadAmount,preloadAmount);
                }

                trans = pool.Spawn(prefabName, pool.transform);
            }
            if (trans == null)
            {
                Debug.LogError(Extensions.FormatMore("特效名字不正确==", prefabName, "===="));
            }
        }
        // UI, Scene and Fx types match neither branch above and return null without logging.
        if (trans != null)
        {
            trans.transform.localPosition = Vector3.zero;
        }

        return trans;
    }

    /// <summary>
    /// 回收模型
    /// </summary>
    public void DespawnModel(Transform transform)
    {
        if (transform == null)
        {
            return;
        }
        // Expects modlePool to exist, created by CreateModlePool or a model Spawn.
        modlePool.Despawn(transform, modlePool.transform);
    }

    /// <summary>
    /// 回收特效
    /// </summary>
    public void DespawnEffect(Transform transform)
    {
        if (transform == null)
        {
            return;
        }
        // An effect handed back before any effect pool exists is ignored.
        if (pool == null)
        {
            return;
        }
        pool.Despawn(transform, pool.transform);
    }
    #endregion


    public void SetScene(string sceneName)
    {

    }
}

/// <summary>
/// 模型特效种类
/// </summary>
public enum PoolResType
{
    /// <summary>
    /// 特效
    /// </summary>
    Effect,
    /// <summary>
    /// 模型
    /// </summary>
    Model,
    /// <summary>
    /// Spawn has no branch for this value or the two after it.
    /// </summary>
    UI,
    Scene,
    Fx,
}
