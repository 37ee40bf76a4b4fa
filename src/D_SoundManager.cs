/*
 * Plays game audio through a fixed set of AudioSources on this object and its children, chosen by
 * the order GetComponentsInChildren returns them in. Awake registers the component as Instance,
 * loads every AudioClip under Resources/Audio into a dictionary keyed by clip name, and treats
 * source 0 as background music. The effect, UI, role and monster methods use sources 1, 2, 3 and
 * 4, and do nothing when the array is too short. Every play method looks the clip up by its exact
 * asset name, so Awake must have run first.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 音频管理器
/// </summary>
public class D_SoundManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so a later manager's Awake replaces an earlier one; other scripts can
    /// rely on it from their Start onward.
    /// </summary>
    public static D_SoundManager Instance;
    /// <summary>
    /// 音频资源字典
    /// </summary>
    private Dictionary<string, AudioClip> mSoundDictionary;
    /// <summary>
    /// 播放声音的音频源
    /// 0是背景音乐
    /// </summary>
    private AudioSource[] mAudioSources;

    /// <summary>
    /// Always the same object as mAudioSources[0]; hiding it from the Inspector fits that Awake
    /// overwrites whatever is set there.
    /// </summary>
    [HideInInspector]
    public AudioSource mBgAudioSource;//背景音乐的AudioSource
    private void Awake()
    {
        // At least one AudioSource must sit on this object or a child, because index 0 is read
        // below without a check.
        Instance = this;
        mSoundDictionary = new Dictionary<string, AudioClip>();
        //初始化所有的音效列表
        var all = Resources.LoadAll<AudioClip>("Audio");
        //获取所有的audio source
        mAudioSources = GetComponentsInChildren<AudioSource>();
        //获取背景音乐的执行者
        mBgAudioSource = mAudioSources[0];
        // Every source, the background one included, gets a 12-unit max distance, which matters
        // for sources whose spatial blend makes them 3D.
        for (int i = 0; i < mAudioSources.Length; i++)
        {
            mAudioSources[i].maxDistance = 12f;
        }
        foreach (var item in all)
        {
            // Add throws on a second clip with the same name, so clip names loaded from
            // Resources/Audio must be unique.
            mSoundDictionary.Add(item.name, item);
        }
    }

    void Start()
    {
    }


    public void PlayAudioByGameSetting(int id)
    {
       
    }

    public void PlayAudioByGameSetting(int id, AudioSource audio)
    {
    }


    #region 游戏音效播放API

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="audioEffectName">播放的音频名称</param>
    public void PlayBGAudio(string audioEffectName, bool isLoop = true,float volume = 1f)
    {
        // An unknown name or a missing background source is ignored without a log.
        if (mSoundDictionary.ContainsKey(audioEffectName))
            if (mBgAudioSource != null)
            {
                mBgAudioSource.clip = mSoundDictionary[audioEffectName];
                mBgAudioSource.Play();
                mBgAudioSource.loop = isLoop;
                mBgAudioSource.volume = volume;
            }
    }

    public void StopPlayBg()
    {
        // The Unity null check also covers a destroyed source, and Stop is skipped when nothing is
        // playing.
        if (mBgAudioSource && mBgAudioSource.isPlaying)
        {
            mBgAudioSource.Stop();
        }
    }

    public void StopPlayEffect()
    {
        // Starting at 1 leaves the background music running while every other source, UI, role and
        // monster included, is stopped.
        for (int i = 1; i < mAudioSources.Length; i++)
        {
            mAudioSources[i].Stop();
        }
    }
    public void StopPlayEffect(string child)
    {
        // Find takes a child name or slash path relative to this object; a missing child or one
        // without an AudioSource makes this call throw.
        transform.Find(child).GetComponent<AudioSource>().Stop();
    }
    public void StopPlayEffect(int child)
    {
        // The index follows the same child order as the play methods, so 0 stops the background
        // music.
        mAudioSources[child].Stop();
    }
    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="audioEffectName">播放的音频名称</param>
    /// <param name="volume">播放声音大小</param>
    /// <param name="loop">是否循坏</param>
    public void PlayAudioEffect(string audioEffectName,float volume = 1f,bool loop = false)
    {
        if (mSoundDictionary.ContainsKey(audioEffectName))
        {
            // Effects need at least two sources; each call restarts source 1 with the new clip, so
            // back-to-back effects cut each other off.
            if (mAudioSources != null && mAudioSources.Length > 1)
                if (mAudioSources[1] != null)
                {
                    mAudioSources[1].clip = mSoundDictionary[audioEffectName];
                    mAudioSources[1].Play();
                    mAudioSources[1].volume = volume;
                    mAudioSources[1].loop = loop;
                }
        }
        else
        {
            // Only this play method logs an unknown clip name; the others return silently.
            SLog.error("找不到该音效" + audioEffectName);
        }
    }

    public void PlayAudioUI(string audioEffectName, float volume = 1f, bool loop = false)
    {
        // UI sounds use source 2 and need at least three sources; a new call cuts off the previous
        // UI sound.
        if (mSoundDictionary.ContainsKey(audioEffectName))
            if (mAudioSources != null && mAudioSources.Length > 2)
                if (mAudioSources[2] != null)
                {
                    mAudioSources[2].clip = mSoundDictionary[audioEffectName];
                    mAudioSources[2].Play();
                    mAudioSources[2].volume = volume;
                    mAudioSources[2].loop = loop;
                }
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="id">音效id</param>
    /// <param name="audio">执行播放音效的音效源</param>
    /// <param name="volume">音量 </param>
    /// <param name="loop">是否循环播放</param>
    private void PlayAudio(int id, AudioSource audio, float volume = 1f, bool loop = false)
    {
        // GetSoundClipName ignores its id and returns one constant, so every id maps to the same
        // name.
        string audioName = GetSoundClipName(id);
        if (mSoundDictionary.ContainsKey(audioName))
            if (audio != null)
            {
                audio.clip = mSoundDictionary[audioName];
                // IsReplaceClipType returns false for any id, so the idle check below always
                // decides: a busy source is not restarted.
                if (IsReplaceClipType(id))
                {
                    audio.Play();
                }
                else
                {
                    if (!audio.isPlaying)
                    {
                        audio.Play();
                    }
                }
                audio.volume = volume;
                audio.loop = loop;
            }
    }

    /// <summary>
    /// 播放怪物动作音效
    /// </summary>
    /// <param name="audioEffectName"></param>
    /// <param name="volume"></param>
    /// <param name="loop"></param>
    public void PlayAudioMon(string audioEffectName, float volume = 1f, bool loop = false)
    {
        // Monster sounds use source 4, so at least five sources must exist.
        if (mSoundDictionary.ContainsKey(audioEffectName))
            if (mAudioSources != null && mAudioSources.Length > 4)
                if (mAudioSources[4] != null)
                {
                    mAudioSources[4].clip = mSoundDictionary[audioEffectName];
                    mAudioSources[4].Play();
                    mAudioSources[4].volume = volume;
                    mAudioSources[4].loop = loop;
                }
    }

    /// <summary>
    /// 播放人物动作
    /// </summary>
    /// <param name="audioEffectName"></param>
    /// <param name="volume"></param>
    /// <param name="loop"></param>
    public void PlayAudioRole(string audioEffectName, float volume = 1f, bool loop = false)
    {
        // Role sounds use source 3 and need at least four sources.
        if (mSoundDictionary.ContainsKey(audioEffectName))
            if (mAudioSources != null && mAudioSources.Length > 3)
                {
                    mAudioSources[3].clip = mSoundDictionary[audioEffectName];
                    mAudioSources[3].Play();
                    mAudioSources[3].volume = volume;
                    mAudioSources[3].loop = loop;
                }
    }

    /// <summary>
    /// 添加音效节点到场景
    /// </summary>
    /// <param name="audioEffectName">声音名字</param>
    public void AddAudioEffect(string audioEffectName,string audioName,float volume = 1f,bool loop =false)
    {
        GameObject go;
        AudioSource addAudio;
            
        // The created object is not parented here; a clip that does not loop destroys it when it ends.
        if (mSoundDictionary.ContainsKey(audioEffectName))
        {
            // Each call makes its own source on a new object named audioName, so these sounds can
            // overlap, unlike the fixed channels.
            go = new GameObject(audioName);
            addAudio = go.AddComponent<AudioSource>();
            addAudio.clip = mSoundDictionary[audioEffectName];
            addAudio.Play();
            addAudio.volume = volume;
            addAudio.loop = loop;
            if (!loop)
            {
                // The delay is the clip length in seconds, e.g. a 1.5 s clip removes its object
                // 1.5 s after creation.
                Destroy(go, addAudio.clip.length);
            }
        }
    }


    /// <summary>
    /// 监听区域
    /// </summary>
    /// <param name="audioEffectName">声音名字</param>
    /// <param name="point">播放位置</param>
    public void PlayPointEffect(string audioEffectName, Vector3 point,float volume = 1f)
    {
        if (mSoundDictionary.ContainsKey(audioEffectName))
        {
            // PlayClipAtPoint makes its own temporary source at point, so this ignores the child
            // sources and StopPlayEffect cannot stop it.
            AudioSource.PlayClipAtPoint(mSoundDictionary[audioEffectName], point, volume);
        }
    }

    /// <summary>
    /// Disabling the manager stops the background and every channel source; sounds from
    /// AddAudioEffect or PlayPointEffect keep going.
    /// </summary>
    private void OnDisable()
    {
        StopPlayBg();
        StopPlayEffect();
    }
    #endregion


    #region 获取游戏音频配置文件字段
    /// <summary>
    /// 获取音频名字
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetSoundClipName(int id = 1)
    {
        return "";
    }

    /// <summary>
    /// 获取音频类型
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public PlayAudioType GetSoundClipType(int id)
    {
        return PlayAudioType.BGM;
    }

    public bool IsReplaceClipType(int id)
    {
        return false;
    }
    #endregion
}
