/*
 * Pairs an item with whether it was added or removed; operation defaults to add, since add is 0.
 */
namespace Client.contacts
{
    public class UpdateItem<T>
    {
        public UpdateItem<T>.Operation operation;
        public T item;

        public UpdateItem()
        {
        }

        public enum Operation : int
        {
            @add = 0,
            @remove = 1,
        }
    }
}
