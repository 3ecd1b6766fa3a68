/*
 * Mirrors the round state onto this object's children. Every frame they are all hidden while
 * GameAI.game is true and all shown once it turns false, so they act as the end-of-round screen.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class Lose : MonoBehaviour
{
    public GameObject g;

    public Lose()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (GameAI.game)
        {
            {
                // Only direct children are switched; deeper objects follow through their parent's
                // active state.
                System.Collections.IEnumerator children = UnityRuntimeServices.GetEnumerator(this.transform);
                while (children.MoveNext())
                {
                    Transform child = ((Transform)(RuntimeServices.Coerce(children.Current, typeof(Transform))));
                    child.gameObject.SetActive(false);
                    UnityRuntimeServices.Update(children, child);
                }
            }
        }
        // This is a separate check rather than an else. Nothing between the two checks changes
        // game, so only one of them runs in any frame.
        if (!GameAI.game)
        {
            {
                System.Collections.IEnumerator children = UnityRuntimeServices.GetEnumerator(this.transform);
                while (children.MoveNext())
                {
                    Transform child = ((Transform)(RuntimeServices.Coerce(children.Current, typeof(Transform))));
                    child.gameObject.SetActive(true);
                    UnityRuntimeServices.Update(children, child);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
