/*
 * Wraps one picked file path as an observable preview item for UI binding. Its label comes from
 * the first filter entry of the KycFile category, and its preview mode is chosen once, in the
 * constructor. PDF files are only flagged and nothing is loaded. Other files are loaded as a small
 * texture and wrapped in a sprite, with a fallback to the Default mode when loading fails or
 * throws. The texture stays alive until ReleaseTexture is called, so the owner calls it when the
 * item is discarded.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Observables;
using NativeGalleryNamespace;
using UnityEngine;

public class FilePreviewItem : ObservableObject
{
    public readonly ObsProperty<string> FilterName = new ObsProperty<string>(); // Filter Name
    public readonly ObsProperty<int> FileType = new ObsProperty<int>(); // Filter Type
    public readonly ObsProperty<Sprite> Sprite = new ObsProperty<Sprite>(null);
    public readonly ObsProperty<string> Path = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<DocumentAction> SpriteType = new ObsProperty<DocumentAction>(DocumentAction.None);

    public readonly FilterInfo FilterInfo;
    
    private Texture2D _tex;

    public FilePreviewItem(string path)
    {
        FilterInfo = FilterBuilder.GetFilterInfo(DataCategory.KycFile);
            
        // Index 0 selects the first entry of the filter data, so FilterInfo.data must hold at
        // least one entry or the next line throws.
        FileType.Value = 0;
        FilterName.Value = FilterInfo.data[FileType.Value].field; 
        Path.Value = path;

        if (MimeTypeResolver.TryGetMimeType(Path.Value, out var mime) && mime == "application/pdf")
        {
            SpriteType.Value = DocumentAction.Pdf;
        }
        else
        {
            try
            {
                const int longSide = 130;
                // 130 caps the loaded image's larger dimension, so only a thumbnail-sized texture
                // is kept in memory.
                _tex = NativeGallery.LoadImageAtPath(Path.Value, longSide, true, false, false);
                if (UnityExtensions.IsValid(_tex))
                {
                    Rect rect = new Rect(0, 0, _tex.width, _tex.height);
                    // The sprite covers the whole texture with its pivot at the centre.
                    Sprite.Value = UnityEngine.Sprite.Create(_tex, rect, new Vector2(0.5f, 0.5f));
                    SpriteType.Value = DocumentAction.Load;
                }
                else
                {
                    SpriteType.Value = DocumentAction.Default;
                    if (UnityExtensions.IsValid(_tex))
                    {
                        GameObject.DestroyImmediate(_tex);
                        _tex = null;
                    }
                }
            }
            catch
            {
                SpriteType.Value = DocumentAction.Default;
                if (UnityExtensions.IsValid(_tex))
                {
                    GameObject.DestroyImmediate(_tex);
                    _tex = null;
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when no texture was loaded or it was already destroyed, so it can be called
    /// more than once.
    /// </summary>
    public void ReleaseTexture()
    {
        if (UnityExtensions.IsValid(_tex))
        {
            GameObject.DestroyImmediate(_tex);
            _tex = null;
        }
    }
}
