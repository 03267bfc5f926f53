/*
 * Plays hand-edited animation curves on a camera. Execute picks a mode, records the start time,
 * and keeps the camera's current position or field of view as a baseline. Update then evaluates
 * the curves against elapsed time: the x/y curves move the viewport rect or offset the camera from
 * that baseline, and the field-of-view curve is added to the saved FOV. Each CurvesData keeps its
 * curve and a LitJson keyframe string in step. Refresh first loads a changed string into a new
 * curve, then writes the curve back out as JSON.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BELMETO.LitJson;

[ExecuteInEditMode]
public class CameraCurvesEditor : MonoBehaviour
{
    public CurvesData xData = new CurvesData();
    public CurvesData yData = new CurvesData();
    public CurvesData fieldOfViewData = new CurvesData();

    [HideInInspector]
    public bool isPlaying = false;

    Camera _main;
    float _endTime = 0;
    float _startTime = 0;
    float _time = 0;
    public CurvesType curType = CurvesType.Viewport;
    Rect _tempRect = new Rect(0, 0, 1, 1);
    Vector3 _tempVector3 = new Vector3();
    float _tempFOV;

    private void OnEnable()
    {
        _main = GetComponent<Camera>();

        if (_main == null)
        {
            _main = GameObject.Find("Main Camera").GetComponent<Camera>();
        }
    }
    private void Update()
    {
        //一个动画走完之后停止播放动画曲线
        if (isPlaying && _time < _endTime)
        {
            // Elapsed time is taken after the end check, so the final frame can evaluate slightly
            // past _endTime; the curve's own wrap mode decides the value there.
            _time = Time.time - _startTime;
            //视口坐标Viewport
            if (curType == CurvesType.Viewport)
            {
                _tempRect.x = xData.curve.Evaluate(_time);
                _tempRect.y = yData.curve.Evaluate(_time);
                _main.rect = _tempRect; 
            }
            //相机的位置
            else if (curType == CurvesType.Transform)
            {
                // The position is reset to the baseline saved in Execute before translating, so
                // offsets replace each other instead of piling up frame after frame. Translate
                // moves along the camera's own axes: curve values 2 and 1 shift it 2 units right
                // and 1 up of the baseline.
                _main.transform.localPosition = _tempVector3;
                _main.transform.Translate(xData.curve.Evaluate(_time), yData.curve.Evaluate(_time), 0);
            }
            //镜头大小
            else if (curType == CurvesType.FieldOfView)
            {
                // The curve is an offset, not an absolute FOV: a saved FOV of 60 plus a curve
                // value of 5 gives 65.
                float vv = _tempFOV + fieldOfViewData.curve.Evaluate(_time);
                _main.fieldOfView = vv;
            }
        }
        else
        {
            // Runs every frame while idle, including in edit mode. _tempRect keeps width and
            // height 1, so the viewport is forced back to (0,0,1,1). Position and FOV are not
            // restored; they keep the last evaluated value.
            isPlaying = false;
            _endTime = 0;
            _time = 0;
            _tempRect.x = 0;
            _tempRect.y = 0; 
            _main.rect = _tempRect;
        }
    }

    public void Refresh()
    {
        xData.Refresh();
        yData.Refresh();

        fieldOfViewData.Refresh();
    }

    public void Execute(CurvesType type)
    {
        // A second Execute during playback is ignored, so the running mode and baseline cannot be
        // swapped mid-animation.
        if (isPlaying)
            return;

        isPlaying = true;
        _startTime = Time.time;
        _time = 0;

        _endTime = 0;
        curType = type;
        /*
        计算动画播放总时间
        这里按keyFrame的time属性计算出每组动画的时间，取时间最长的作为动画播放总时间
        */
        if (curType == CurvesType.Viewport || curType == CurvesType.Transform)
        {
            // AnimationCurve keeps keys sorted by time, so the last key holds the curve's end. For
            // example, x ending at 2.0 and y at 3.5 give a duration of 3.5. A curve with no keys
            // leaves _endTime at 0, and playback stops on the next Update.
            int keyXLength = xData.curve.keys.Length;
            if (keyXLength > 0)
                _endTime = Math.Max(_endTime, xData.curve.keys[keyXLength - 1].time);

            int keyYLength = yData.curve.keys.Length;
            if (keyYLength > 0)
                _endTime = Math.Max(_endTime, yData.curve.keys[keyYLength - 1].time);

            // The baseline is taken here, before any Update moves the camera, so the Transform
            // mode offsets from where the camera started.
            Vector3 position = _main.transform.localPosition;
            _tempVector3.x = position.x;
            _tempVector3.y = position.y;
            _tempVector3.z = position.z;
        }
        else if (curType == CurvesType.FieldOfView)
        {
            int keywARLength = fieldOfViewData.curve.keys.Length;
            if (keywARLength > 0)
                _endTime = Math.Max(_endTime, fieldOfViewData.curve.keys[keywARLength - 1].time);
            _tempFOV = _main.fieldOfView;
        }
    }
    public void SetJsonData(string xJson,string yJson)
    {
        // Both strings are set before the single Refresh, so x and y are reloaded together.
        xData.outPutData = xJson;
        yData.outPutData = yJson;
        Refresh();
    }
    public void SetJsonData(string fovJson)
    {
        fieldOfViewData.outPutData = fovJson;
        Refresh();
    }
    [System.Serializable]
    public class CurvesData
    {
        public AnimationCurve curve = new AnimationCurve();

        [HideInInspector]
        public string outPutData;
        private string curData;

        /// <summary>
        /// Input must run before Output. If the order were reversed, Output would overwrite an
        /// edited outPutData with the old curve before it could be read.
        /// </summary>
        public void Refresh()
        {
            Input();
            Output();
        }


        void Output()
        {
            // Serializes every key's time, value and both tangents. It also stores the result in
            // curData, so the next Input sees no change and skips reparsing the same text.
            Keyframe[] frames = curve.keys;
            List<OutPutData> datas = new List<OutPutData>();

            for (int i = 0; i < frames.Length; i++)
            {
                Keyframe key = frames[i];
                OutPutData tempData = new OutPutData();

                tempData.X = key.time;
                tempData.Y = key.value;
                tempData.InTangent = key.inTangent;
                tempData.OutTangent = key.outTangent;
                datas.Add(tempData);
            }
            var curJson = JsonMapper.ToJson(datas);
            outPutData = curJson;
            curData = outPutData;
        }

        void Input()
        {
            // An empty string is never parsed, and neither is text equal to the last one loaded or
            // written. Refresh then just rewrites the JSON from the current curve.
            if (outPutData != "" && curData != outPutData)
            {
                List<OutPutData> keyList = null;
                try
                {
                    // Bad JSON only logs a warning and keeps the old curve. The Output call that
                    // follows overwrites outPutData with that curve's JSON, which discards the bad
                    // text.
                    keyList = JsonMapper.ToObject<List<OutPutData>>(outPutData);
                }
                catch (Exception)
                {
                    Debug.LogWarning("数据格式错误！");
                }
                if (keyList != null)
                {
                    //发现一个时间轴无法赋值多个相同的time属性，因此这里创建动态数据
                    Keyframe[] keyFrames = new Keyframe[keyList.Count];
                    for (int i = 0; i < keyList.Count; i++)
                    {
                        OutPutData tempData = keyList[i];
                        Keyframe key = new Keyframe();
                        key.time = (float)tempData.X;
                        key.value = (float)tempData.Y;
                        key.inTangent = (float)tempData.InTangent;
                        key.outTangent = (float)tempData.OutTangent;
                        keyFrames[i] = key;
                    }
                    curve = new AnimationCurve(keyFrames);
                    // curData advances only after a successful load.
                    curData = outPutData;
                }
            }
        }

    }
    /// <summary>
    /// Keyframe as stored in JSON: X is time and Y is value. The doubles are narrowed to float when
    /// loaded.
    /// </summary>
    public class OutPutData
    {
        public double X;
        public double Y;
        public double InTangent;
        public double OutTangent;

    }
}
