// Stand-in for StandaloneFileBrowser (SFB): the folder dialog answers with the folder it was opened on,
// as a user who confirms it.
namespace SFB
{
    public static class StandaloneFileBrowser
    {
        public static string[] OpenFolderPanel(string title, string directory, bool multiselect)
        {
            // title and multiselect are ignored here.
            return new[] { directory };
        }
    }
}
