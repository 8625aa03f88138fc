/*
 * Picks one random texture for this object's material at start, then removes itself.
 */
using UnityEngine;
using System;

[Serializable]
public class changeMaterialTexture : MonoBehaviour {
    public Texture[] textures;
    public changeMaterialTexture() {
    }
    public virtual void Start() {
        // Integer Range excludes the max, so any valid index can result.
        renderer.material.mainTexture = textures[UnityEngine.Random.Range(0, textures.Length)];
        UnityEngine.Object.Destroy(this);
    }
    public virtual void Main() {
    }
}
