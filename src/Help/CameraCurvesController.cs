/*
 * Plays keyframed curves on a camera, one entry per string id. An entry either drives the viewport
 * rect's x and y or the camera's local x and y offset from two curves, or adds one curve to a base
 * field of view. It is registered once through AddCurvesData, then started by ExecuteCurves, which
 * records the start time and the finishing time. Update then advances it every frame until the
 * elapsed time passes that finish, and then the entry resets itself. SetPlaying can stop an entry
 * early, which also runs its reset.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Help
{
    public class CameraCurvesController : MonoBehaviour
    {
        /// <summary>
        /// Per-id playback state. Execute must run before OnTimerHandler can do useful work,
        /// because it sets the start time and endTime that the per-frame check compares against.
        /// </summary>
        public class ExecuteCurvesData
        {
            public bool isPlaying = false;
            public Camera camera;
            public CurvesType curType;
            public float endTime = 0;

            private float _startTime = 0;
            /// <summary>
            /// Seconds since Execute, recomputed each frame from Time.time, so playback follows
            /// scaled game time rather than a frame count.
            /// </summary>
            public float curtime = 0;

            /// <summary>
            /// Base field of view for FieldOfView entries. At zero or below, the fixed default of
            /// 39 is used both as the start value and as the value restored on reset.
            /// </summary>
            public float mapFOV = 0;
            private float _startFOV = 0;
            private float _tempFOV = 0;

            /// <summary>
            /// Width and height stay 1 because only x and y are ever written, so the viewport keeps
            /// full size while its origin moves.
            /// </summary>
            private Rect _tempRect = new Rect(0, 0, 1, 1);
            private Vector3 _startVector3 = new Vector3(0, 0, 0);
            private Vector3 _tempVector3 = new Vector3(0, 0, 0);

            private float _originFOV = 39;//原镜头角度

            public CameraCurvesEditor.CurvesData xData = new CameraCurvesEditor.CurvesData();
            public CameraCurvesEditor.CurvesData yData = new CameraCurvesEditor.CurvesData();
            public CameraCurvesEditor.CurvesData fieldOfViewData = new CameraCurvesEditor.CurvesData();

            /// <summary>
            /// Used for ViewPorert and Transform entries. It assigns each JSON string to its holder
            /// and calls Refresh; playback later evaluates the holders' curve fields.
            /// </summary>
            public void SetJsonData(string xJson, string yJson)
            {
                xData.outPutData = xJson;
                yData.outPutData = yJson;
                xData.Refresh();
                yData.Refresh();
            }

            public void SetJsonData(string fovJson)
            {
                fieldOfViewData.outPutData = fovJson;
                fieldOfViewData.Refresh();
            }

            /// <summary>
            /// The range test uses curtime from the previous frame, so the last frame applied may
            /// sample just past endTime. For example, with endTime 2.05, a previous curtime of 2.04
            /// passes, 2.06 is applied, and the next call resets.
            /// </summary>
            public void OnTimerHandler()
            {
                if (isPlaying && curtime <= endTime)
                {
                    curtime = Time.time - _startTime;
                    if (curType == CurvesType.ViewPorert)
                    {
                        _tempRect.x = xData.curve.Evaluate(curtime);
                        _tempRect.y = yData.curve.Evaluate(curtime);
                        camera.rect = _tempRect;
                    }
                    else if (curType == CurvesType.Transform)
                    {
                        _tempVector3.x = xData.curve.Evaluate(curtime);
                        _tempVector3.y = yData.curve.Evaluate(curtime);
                        // Restoring the start position before Translate makes the offset absolute
                        // rather than cumulative. Translate moves along the camera's own axes, so
                        // a curve value x=2 puts it 2 units along its local right from where
                        // Execute found it.
                        camera.transform.localPosition = _startVector3;
                        camera.transform.Translate(_tempVector3.x, _tempVector3.y, 0);
                    }
                    else if (curType == CurvesType.FieldOfView)
                    {
                        // The curve holds an offset. With mapFOV 0 the base is 39, so a sample of
                        // 6 gives a field of view of 45.
                        _tempFOV = _startFOV + fieldOfViewData.curve.Evaluate(curtime);
                        camera.fieldOfView = _tempFOV;
                    }
                }
                else
                {
                    Reset();
                }
            }

            public void Execute()
            {
                // Ignored while already playing, so a second call cannot restart a running curve.
                if (!isPlaying)
                {
                    isPlaying = true;
                    _startTime = Time.time;
                    curtime = 0;
                    endTime = 0;
                    // endTime becomes the later of the two curves' last key times; for example,
                    // last keys at 1.5 and 2.0 give 2.0, and curves without keys leave it at 0.
                    if (curType == CurvesType.ViewPorert || curType == CurvesType.Transform)
                    {
                        int xLen = xData.curve.keys.Length;
                        if (xLen > 0)
                            endTime = System.Math.Max(endTime, xData.curve.keys[xLen - 1].time);
                        int yLen = yData.curve.keys.Length;
                        if (yLen > 0)
                            endTime = System.Math.Max(endTime, yData.curve.keys[yLen - 1].time);
                        Vector3 vec = camera.transform.localPosition;
                        _startVector3.x = vec.x;
                        _startVector3.y = vec.y;
                        _startVector3.z = vec.z;
                    }
                    else if (curType == CurvesType.FieldOfView)
                    {
                        int fLen = fieldOfViewData.curve.keys.Length;
                        if (fLen > 0)
                            endTime = System.Math.Max(endTime, fieldOfViewData.curve.keys[fLen - 1].time);
                        _startFOV = this.mapFOV > 0 ? this.mapFOV : _originFOV;
                    }
                    //结束之间稍微往后点点，确保数据执行完毕
                    endTime += 0.05f;
                }
            }

            /// <summary>
            /// Clears the counters and puts the viewport origin back to 0,0 or the field of view
            /// back to its base. For Transform entries only the scratch offset is cleared, and
            /// camera.transform is left where the last frame put it.
            /// </summary>
            public void Reset()
            {
                isPlaying = false;
                endTime = 0;
                curtime = 0;
                if (curType == CurvesType.ViewPorert)
                {
                    _tempRect.x = 0;
                    _tempRect.y = 0;
                    camera.rect = _tempRect;
                }
                else if (curType == CurvesType.Transform)
                {
                    _tempVector3.x = 0;
                    _tempVector3.y = 0;
                    _tempVector3.z = 0;
                }
                else if (curType == CurvesType.FieldOfView)
                {
                    _tempFOV = 0;
                    camera.fieldOfView = this.mapFOV > 0 ? this.mapFOV : _originFOV;
                }
            }
        }

        /// <summary>
        /// Camera handed to each entry at creation; entries keep the reference they were given.
        /// </summary>
        private Camera _camera;
        private Dictionary<string, ExecuteCurvesData> _executeData = new Dictionary<string, ExecuteCurvesData>();

        void OnEnable()
        {
            // Prefers a Camera on this GameObject and otherwise looks up a GameObject named "Main
            // Camera".
            _camera = GetComponent<Camera>();
            if (_camera == null)
            {
                _camera = GameObject.Find("Main Camera").GetComponent<Camera>();
            }
        }

        // Update is called once per frame
        void Update()
        {
            OnTimerHandler();
        }

        private void OnTimerHandler()
        {
            foreach (ExecuteCurvesData data in _executeData.Values)
            {
                // Idle entries are skipped here, so the timer never resets an entry that is not
                // playing.
                if (data.isPlaying)
                    data.OnTimerHandler();
            }
        }

        /// <summary>
        /// 添加计算数据
        /// </summary>
        public void AddCurvesData(string id, CurvesType type, string xJson, string yJson)
        {
            // An id already registered is left unchanged and the new JSON is dropped.
            if (!_executeData.ContainsKey(id))
            {
                ExecuteCurvesData data = new ExecuteCurvesData();
                data.SetJsonData(xJson, yJson);
                data.curType = type;
                data.camera = _camera;
                _executeData.Add(id, data);
            }
        }

        /// <summary>
        /// 添加视角时间计算
        /// </summary>
        public void AddCurvesData(string id, CurvesType type, string fovJson)
        {
            if (!_executeData.ContainsKey(id))
            {
                ExecuteCurvesData data = new ExecuteCurvesData();
                data.SetJsonData(fovJson);
                data.curType = type;
                data.camera = _camera;
                _executeData.Add(id, data);
            }
        }

        /// <summary>
        /// 添加视角时间计算
        /// </summary>
        public void AddCurvesData(string id, CurvesType type, string fovJson, int mapFOV)
        {
            // Unlike the other overloads, an existing id still gets its mapFOV updated, which
            // takes effect at its next Execute or Reset.
            if (!_executeData.ContainsKey(id))
            {
                ExecuteCurvesData data = new ExecuteCurvesData();
                data.SetJsonData(fovJson);
                data.curType = type;
                data.camera = _camera;
                data.mapFOV = mapFOV;
                _executeData.Add(id, data);
            }
            else
            {
                _executeData[id].mapFOV = mapFOV;
            }
        }

        /// <summary>
        /// 执行对象参数变化
        /// </summary>
        /// <param name="id">计算相机 Id</param>
        public void ExecuteCurves(string id)
        {
            // Unknown ids and entries already playing are ignored.
            if (_executeData.ContainsKey(id) && !_executeData[id].isPlaying)
            {
                _executeData[id].Execute();
            }
        }

        /// <summary>
        /// 设置是否真正计算
        /// </summary>
        public void SetPlaying(string id, bool isPlaying)
        {
            // Passing true only raises the flag and keeps whatever start time and endTime are
            // already stored. Passing false resets the entry at once.
            if (_executeData.ContainsKey(id))
            {
                _executeData[id].isPlaying = isPlaying;
                if (!isPlaying)
                {
                    _executeData[id].Reset();
                }
            }
        }

        /// <summary>
        /// 获取执行参数
        /// </summary>
        public Dictionary<string, ExecuteCurvesData> GetExecuteData()
        {
            // Returns the controller's own dictionary instance, so callers who change it change
            // what Update plays.
            return _executeData;
        }
    }
}
