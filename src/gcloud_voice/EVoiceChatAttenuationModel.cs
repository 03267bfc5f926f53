/*
 * Names three distance attenuation models, None, InverseByDistance and ExponentialByDistance,
 * numbered zero to two.
 */
using UnityEngine;
namespace gcloud_voice
{

  public enum EVoiceChatAttenuationModel
    {
        None,
        InverseByDistance,
        ExponentialByDistance
    }
}
