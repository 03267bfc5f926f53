/*
 * Post-processes a UI texture camera's image through a reflection material. Inspector fractions
 * given against the design height are mapped onto the actual NGUI screen height, then passed to
 * the shader together with the scroll speeds and tint.
 */
namespace Effect
{
    using Core.Common;
    using Core.Utilities;
    using UnityEngine;

    public class UIModelReflectionCamera : UITextureCamera
    {
        /// <summary>
        /// Shader property IDs are resolved once per class, so each frame avoids string lookups.
        /// </summary>
        private static readonly int ClipY = Shader.PropertyToID("_ClipY");
        private static readonly int StartY = Shader.PropertyToID("_StartY");
        private static readonly int EndY = Shader.PropertyToID("_EndY");
        private static readonly int SpeedX = Shader.PropertyToID("_SpeedX");
        private static readonly int SpeedY = Shader.PropertyToID("_SpeedY");
        private static readonly int MainColor = Shader.PropertyToID("_Color");
        [Range(0f, 1f)]
        public float clipY;
        [Range(0f, 1f)]
        public float yStart;
        [Range(0f, 1f)]
        public float yEnd;
        [Range(-1f, 1f)]
        public float xSpeed;
        [Range(-1f, 1f)]
        public float ySpeed;
        public Color color = Color.white;
        
        /// <summary>
        /// Last values sent to the shader, kept between frames.
        /// </summary>
        private float _currentScreenRate;
        private float _currentClipY;
        private float _currentYStart;
        private float _currentYEnd;
        
        private const string MaterialName = "UIModelReflection";

        protected override string GetMaterialName()
        {
            return MaterialName;
        }

        /// <summary>
        /// Without a material, the source is copied unchanged. A clipY of 0 is passed as 0 rather
        /// than being shifted by the height offset.
        /// </summary>
        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (null != material)
            {
                var screenSize = UIUtil.NGUISize();
                _currentScreenRate = screenSize.y / DefaultSize.y;
                _currentClipY = GetFitScreenSizeRate(screenSize, clipY);
                _currentClipY = clipY == 0 ? 0 : _currentClipY;
                material.SetFloat(ClipY, _currentClipY);
                
                _currentYStart = GetFitScreenSizeRate(screenSize, yStart);
                material.SetFloat(StartY, _currentYStart);
                
                _currentYEnd = GetFitScreenSizeRate(screenSize, yEnd);
                material.SetFloat(EndY, _currentYEnd);
                
                material.SetFloat(SpeedX, xSpeed);
                material.SetFloat(SpeedY, ySpeed);
                material.SetColor(MainColor, color);
                Graphics.Blit(source, destination, material);
            }
            else
            {
                Graphics.Blit(source, destination);
            }
        }

        /// <summary>
        /// Centres the design height inside the screen. With a screen height of 1440 and a design
        /// height of 1280, diff is 80, so 0 maps to about 0.056, 0.5 to 0.5, and 1 to about 0.944.
        /// </summary>
        private float GetFitScreenSizeRate(Vector2 screenSize, float value)
        {
            _currentScreenRate = screenSize.y / DefaultSize.y;
            
            // 视口高度与设计高度之差/2 为背景缩小的长度
            float diff = (screenSize.y / 2f - DefaultSize.y / 2f);

            // 由于设计尺寸是基于视口坐标的，所以将diff转化为视口占比
            return  diff / screenSize.y + value * (DefaultSize.y / screenSize.y);
        }
    }
}
