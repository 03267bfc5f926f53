using System;
using System.Collections.Generic;
using Core.Utilities;
using UnityEngine;

namespace Branobex.Asset
{
    /// <summary>
    /// Music, sound effects and voice through AudioSources on one object that outlives scene loads.
    /// A clip is named by its file under a sound folder ("sound/music/town" is PlayMusic("town")),
    /// loaded once through Resourcer and kept until ClearClip.
    /// </summary>
    public class SoundManager
    {
        public const string skillSoundEffectPath = "sound/skill";
        public const string uiSoundEffectPath = "sound/ui";
        public const string bgMusicPath = "sound/music";
        private const string voicePath = "sound/voice";

        public static SoundManager instance { get; set; } = new SoundManager();

        private GameObject _root;
        private AudioSource _music;
        private AudioSource _effect;
        private AudioSource _voice;
        private string _lastMusic;
        private float _soundVolume = 1f;
        private float _musicVolume = 1f;
        private bool _isAudioOpen = true;
        private bool _isMusicOpen = true;
        private Dictionary<int, FollowAudioSource> _follows = new Dictionary<int, FollowAudioSource>();
        private Dictionary<string, AudioClip> _clips = new Dictionary<string, AudioClip>();

        /// <summary>Volume of effects, voice and followed sounds.</summary>
        public float soundVolume
        {
            get { return _soundVolume; }
            set { _soundVolume = value; ApplySettings(); }
        }

        public float musicVolume
        {
            get { return _musicVolume; }
            set { _musicVolume = value; ApplySettings(); }
        }

        /// <summary>Switches effects, voice and followed sounds on or off (muted, not stopped).</summary>
        public bool isAudioOpen
        {
            get { return _isAudioOpen; }
            set { _isAudioOpen = value; ApplySettings(); }
        }

        public bool isMusicOpen
        {
            get { return _isMusicOpen; }
            set { _isMusicOpen = value; ApplySettings(); }
        }

        public void Init()
        {
            if (_root != null)
            {
                return;
            }
            _root = new GameObject("SoundManager");
            UnityEngine.Object.DontDestroyOnLoad(_root);
            _music = AddSource();
            _music.loop = true;
            _effect = AddSource();
            _voice = AddSource();
            ApplySettings();
        }

        private AudioSource AddSource()
        {
            AudioSource source = _root.AddComponent<AudioSource>();
            source.playOnAwake = false;
            return source;
        }

        private void ApplySettings()
        {
            if (_root == null)
            {
                return;
            }
            _music.volume = _musicVolume;
            _music.mute = !_isMusicOpen;
            ApplySettings(_effect);
            ApplySettings(_voice);
            foreach (FollowAudioSource follow in _follows.Values)
            {
                ApplySettings(follow.source);
            }
        }

        private void ApplySettings(AudioSource source)
        {
            source.volume = _soundVolume;
            source.mute = !_isAudioOpen;
        }

        /// <summary>The one way clips come in: from the cache, or loaded through Resourcer.</summary>
        private void LoadClip(string path, Action<UnityEngine.Object, bool> onLoaded)
        {
            AudioClip clip;
            if (_clips.TryGetValue(path, out clip) && clip != null)
            {
                onLoaded(clip, true);
                return;
            }
            Resourcer.GetAudioClip(path, (c) =>
            {
                if (c != null)
                {
                    _clips[path] = c;
                }
                onLoaded(c, c != null);
            });
        }

        /// <summary>Pauses or resumes every sound.</summary>
        public void Puase(bool pause)
        {
            AudioListener.pause = pause;
        }

        /// <summary>Keeps followed sounds on their objects; drops those whose object is gone.</summary>
        public void Step()
        {
            List<int> gone = null;
            foreach (KeyValuePair<int, FollowAudioSource> pair in _follows)
            {
                if (pair.Value == null || !pair.Value.Follow())
                {
                    if (gone == null)
                    {
                        gone = new List<int>();
                    }
                    gone.Add(pair.Key);
                }
            }
            if (gone != null)
            {
                for (int i = 0; i < gone.Count; i++)
                {
                    RemoveFollowAudio(gone[i]);
                }
            }
        }

        public bool PlayMusic(string name)
        {
            return PlayMusic(name, bgMusicPath);
        }

        /// <summary>False when the track is already playing; otherwise it replaces the current one.</summary>
        public bool PlayMusic(string name, string path)
        {
            Init();
            if (name == _lastMusic && _music.isPlaying)
            {
                return false;
            }
            _lastMusic = name;
            LoadClip(path + "/" + name, (o, success) =>
            {
                if (success && _music != null && _lastMusic == name)
                {
                    _music.clip = (AudioClip)o;
                    _music.Play();
                }
            });
            return true;
        }

        public void StopMusic()
        {
            if (_music != null)
            {
                _music.Stop();
            }
        }

        public string GetLastMusic()
        {
            return _lastMusic;
        }

        public void PlayAudio(string name)
        {
            PlayAudio(name, uiSoundEffectPath);
        }

        public void PlayAudio(string name, string path)
        {
            Init();
            LoadClip(path + "/" + name, (o, success) =>
            {
                if (success && _effect != null)
                {
                    _effect.PlayOneShot((AudioClip)o);
                }
            });
        }

        public void PlayAudioByGameObject(GameObject go, string name)
        {
            PlayAudioByGameObject(go, name, skillSoundEffectPath);
        }

        /// <summary>Loops the sound at go's position until RemoveFollowAudio(go's instance id).</summary>
        public void PlayAudioByGameObject(GameObject go, string name, string path)
        {
            if (go == null)
            {
                return;
            }
            Init();
            FollowAudioSource follow;
            if (!_follows.TryGetValue(go.GetInstanceID(), out follow) || follow == null)
            {
                GameObject holder = new GameObject("FollowAudio_" + go.name);
                holder.transform.SetParent(_root.transform, false);
                follow = holder.AddComponent<FollowAudioSource>();
                follow.Init(go);
                follow.source.loop = true;
                ApplySettings(follow.source);
                _follows[go.GetInstanceID()] = follow;
            }
            LoadClip(path + "/" + name, (o, success) =>
            {
                if (success && follow != null)
                {
                    follow.source.clip = (AudioClip)o;
                    follow.source.Play();
                }
            });
        }

        public void RemoveFollowAudio(int id)
        {
            FollowAudioSource follow;
            if (_follows.TryGetValue(id, out follow))
            {
                _follows.Remove(id);
                if (follow != null)
                {
                    follow.source.Stop();
                    UnityEngine.Object.Destroy(follow.gameObject);
                }
            }
        }

        public void RemoveFollowAudio(FollowAudioSource follow)
        {
            foreach (KeyValuePair<int, FollowAudioSource> pair in _follows)
            {
                if (pair.Value == follow)
                {
                    RemoveFollowAudio(pair.Key);
                    return;
                }
            }
        }

        public void PlayVoice(string name)
        {
            PlayVoice(name, voicePath, null);
        }

        public void PlayVoice(string name, string path)
        {
            PlayVoice(name, path, null);
        }

        /// <summary>Replaces the voice playing; onComplete gets the clip once it has loaded.</summary>
        public void PlayVoice(string name, string path, Action<UnityEngine.Object, bool> onComplete)
        {
            Init();
            LoadClip(path + "/" + name, (o, success) =>
            {
                if (success && _voice != null)
                {
                    _voice.clip = (AudioClip)o;
                    _voice.Play();
                }
                if (onComplete != null)
                {
                    onComplete(o, success);
                }
            });
        }

        public void StopVoice()
        {
            if (_voice != null)
            {
                _voice.Stop();
            }
        }

        public AudioSource GetVoice()
        {
            Init();
            return _voice;
        }

        public void ClearClip()
        {
            _clips.Clear();
        }

        /// <summary>Stops everything and removes the sound object; Init builds it again.</summary>
        public void ShutDown()
        {
            StopMusic();
            StopVoice();
            foreach (int id in new List<int>(_follows.Keys))
            {
                RemoveFollowAudio(id);
            }
            ClearClip();
            if (_root != null)
            {
                UnityEngine.Object.Destroy(_root);
            }
            _root = null;
            _music = _effect = _voice = null;
            _lastMusic = null;
        }
    }
}
