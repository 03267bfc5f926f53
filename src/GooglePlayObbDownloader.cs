/*
 * Declares an empty class that implements IGooglePlayObbDownloader.
 */
using UnityEngine;


class GooglePlayObbDownloader : IGooglePlayObbDownloader
{
    
}
