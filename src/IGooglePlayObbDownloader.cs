public interface IGooglePlayObbDownloader
{
}
