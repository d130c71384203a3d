using UnityEngine;
using UnityEngine.SceneManagement;

public class tablesPosition : MonoBehaviour
{
    private bool table0;
    private bool table1;
    private bool table2;
    private bool table3;
    private int direcccion;
    


    // Start is called before the first frame update
    void Start()
    {
    }
    private void calularDireccion()
    {

    }
    // Update is called once per frame
    void Update()
    {
    }
}
