using UnityEngine;

/// <summary>
/// Marks an infected bug. Hitting an infected bug ends the game, but letting it escape does not.
/// </summary>
public class CockrochData : MonoBehaviour
{
    public bool isInfected = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
