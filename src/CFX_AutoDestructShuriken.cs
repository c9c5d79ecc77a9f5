/*
 * Once enabled, checks the attached particle system every half second. When neither it nor its
 * children are alive, the object is deactivated or destroyed.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    public bool OnlyDeactivate;

    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive ()
    {
        ParticleSystem ps = GetComponent<ParticleSystem>();

        while(ps != null)
        {
            yield return new WaitForSeconds(0.5f);
            if(!ps.IsAlive(true))
            {
                // OnlyDeactivate keeps the object. Because OnEnable restarts the coroutine,
                // enabling it again resumes polling.
                if(OnlyDeactivate)
                {
                    gameObject.SetActive(false);
                }else{
						GameObject.Destroy(gameObject);
					}
                break;
            }
        }
    }
}
