using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour // базовый класс единственного экземпляра
{
    private static T instance; //экземпляр текущей сцены

    public static T Instance
    {
        get
        {
            if (instance == null) //после загрузки сцены старый экземпляр уничтожен
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }
}
