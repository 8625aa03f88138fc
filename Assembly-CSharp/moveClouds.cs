/*
 * Scrolls this object along x in steps every 0.3 seconds, wrapping it back to x = 25 once it
 * passes below -15.
 */
using UnityEngine;
using System;

[Serializable]
public class moveClouds : MonoBehaviour {
    public float speed;
    public Transform trans;
    public moveClouds() {
    }
    public virtual void Start() {
        trans = transform;
        InvokeRepeating("Updates", 0, 0.3f);
    }
    public virtual void Updates() {
        if (!(trans.position.x >= -15)) {
            Vector3 position = trans.position;
            position.x = 25;
            trans.position = position;
        }
        // Speed is scaled by the 0.3 s interval, so it acts as units per second.
        trans.Translate(speed * 0.3f, 0, 0);
    }
    public virtual void Main() {
    }
}
