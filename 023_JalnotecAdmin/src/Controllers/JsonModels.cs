namespace Jalnotec.Admin.Controllers
{
    /// <summary>
    /// The JSON answers of the admin's MVC actions (TransactionController, ValidationToolController),
    /// written from their callers: whether the action succeeded and its message, and for an error on
    /// one field, that field's name.
    /// </summary>
    public class JsonSuccessSimpleModel<T>
    {
        public JsonSuccessSimpleModel(T message)
        {
            this.Message = message;
        }

        public bool Success => true;

        public T Message { get; }
    }

    public class JsonErrorMessageModel<T>
    {
        public JsonErrorMessageModel(T message)
        {
            this.Message = message;
        }

        public bool Success => false;

        public T Message { get; }
    }

    public class JsonErrorModel<T, TField> : JsonErrorMessageModel<T>
    {
        public JsonErrorModel(T message, TField field)
            : base(message)
        {
            this.Field = field;
        }

        public TField Field { get; }
    }
}
