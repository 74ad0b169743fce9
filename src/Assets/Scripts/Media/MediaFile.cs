/*
 * A serializable record of one media file: display name, file name, full path, extension and image
 * path. The With methods each set one field and return the same object, so a file is built in one
 * chain. The No methods turn the instance itself into a placeholder, with its name set to a
 * MediaFileUtil constant and every path empty, so MediaFileUtil's Has checks report it as holding
 * no file.
 */
using System;

[Serializable]
public class MediaFile
{
    public string name;
    public string filename;
    public string fileFullpath;
    public string fileExtension;
    /// <summary>
    /// Starts as an empty string, unlike the other fields, which stay null until set.
    /// </summary>
    public string imageFileFullpath = "";

    public MediaFile WithName(string name)
    {
        this.name = name;
        return this;
    }

    public MediaFile WithFilename(string filename)
    {
        this.filename = filename;
        return this;
    }

    public MediaFile WithFileFullpath(string fileFullpath)
    {
        this.fileFullpath = fileFullpath;
        return this;
    }

    public MediaFile WithFileExtension(string fileExtension)
    {
        this.fileExtension = fileExtension;
        return this;
    }

    public MediaFile WithImageFileFullpath(string imageFileFullpath)
    {
        this.imageFileFullpath = imageFileFullpath;
        return this;
    }

    public MediaFile NoDisk()
    {
        return Empty(MediaFileUtil.NO_DISK);
    }

    public MediaFile NoTape()
    {
        return Empty(MediaFileUtil.NO_TAPE);
    }

    public MediaFile NoCart()
    {
        return Empty(MediaFileUtil.NO_CART);
    }

    public MediaFile NoFile()
    {
        return Empty(MediaFileUtil.NO_FILE);
    }

    private MediaFile Empty(string name)
    {
        return WithName(name).WithFilename("").WithFileFullpath("").WithFileExtension("").WithImageFileFullpath("");
    }
}
