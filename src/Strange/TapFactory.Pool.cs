namespace PrineRex.Strange
{
    public partial class TapFactory<T>
    {
        /// <summary>
        /// Takes a pooled instance, or makes one, and returns it active under the factory.
        /// </summary>
        public T GetInstance()
        {
            var instance = instances.Count > 0 ? instances.Dequeue() : CreateInstance();
            instance.transform.SetParent(transform, false);
            instance.gameObject.SetActive(true);
            return instance;
        }

        /// <summary>
        /// Pooled instances wait for reuse under the factory, deactivated if deactivateOnRelease is
        /// set; others are destroyed.
        /// </summary>
        public virtual void ReleaseInstance(T instance)
        {
            if(!pooled)
            {
                Destroy(instance.gameObject);
                return;
            }
            instance.transform.SetParent(transform, false);
            if(deactivateOnRelease) instance.gameObject.SetActive(false);
            instances.Enqueue(instance);
        }
    }
}
