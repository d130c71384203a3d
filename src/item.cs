using UnityEngine;

/// <summary>
/// Data only: a name and description set in the inspector.
/// </summary>
public class item: MonoBehaviour
{
    public string nombre;
    public string descripcion;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
