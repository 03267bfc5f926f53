using UnityEngine;

namespace Core
{
    public static class CameraActiveUtil
    {
        /// <summary>Fills the six frustum planes of a view-projection matrix into planes, in place.</summary>
        public static void CalculateFrustumPlanes(Plane[] planes, Matrix4x4 viewProj)
        {
            GeometryUtility.CalculateFrustumPlanes(viewProj, planes);
        }
    }
}
