using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using JalviLia.Base;
using JalviLia.Base.Attributes;
using JalviLia.Base.Exceptions;
using JalviLia.Business.Base.Validation;
using JalviLia.Data;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Data.Condition;
using System.Runtime.CompilerServices;

namespace JalviLia.Business.Base
{
    /// <summary>
    /// Base class inherited by all business entities in the application that are populated 1:1 from the database.
    /// This class is the main point where the entity classes talk to the data layer.  Handles
    /// initial data retrieval and commit changes back.
    /// </summary>
    public abstract class DataObject
    {
        /// <summary>
        /// When GetByQuery or GetManyByQuery is used we store the fields that were requested in the data.  This will prevent
        /// getter/setters and property initializers from requerying the database and throwing an exception.
        /// </summary>
        protected internal List<string> _retrievedFields;

        ///<summary>
        ///  The original values of a DataObject when created.  This allows us to modify the object and be able to reconstruct
        ///  where we came from.  Null values signifies that the object was newly created.
        /// </summary>
        protected internal Dictionary<string, object> _originalValues = new Dictionary<string, object>();

        /// <summary>
        /// Registers every persisted property with a null original value, which marks a newly built
        /// object as never loaded. Relationship-list, navigation, operation and non-data properties
        /// are left out because they have no column of their own.
        /// </summary>
        public DataObject()
        {
            foreach (PropertyInfo info in GetType().GetProperties())
            {
                if (info.GetCustomAttribute<NonDataFieldAttribute>() == null &&
                    info.GetCustomAttribute<OperationAttribute>() == null &&
                    info.GetCustomAttribute<RelationshipList>() == null &&
                    info.GetCustomAttribute<RelationshipNavigationAttribute>() == null)
                {
                    _originalValues.Add(info.Name, null);
                }
            }
        }

        /// <summary>
        /// Forces retrieval of the field/references to the dataobject if required.
        /// </summary>
        /// <param name="memberName"></param>
        protected void CheckGet([CallerMemberName] string memberName = "")
        {
            var property = this.GetType().GetProperty(memberName);

            if (property == null)
            {
                return;
            }

            var attrib = property.GetCustomAttribute<DataFieldOptions>();

            //Field needs to be retrieved from the db.
            if (attrib != null && attrib.RetrievalOption == DataFieldOptions.RetrievalOptions.RetrieveOnFirstGet)
            {
                //If we don't have an ID then there is nothing to look up and refresh by.
                if (GetType().GetProperty(GetName() + "ID").GetValue(this) is long doID)
                {
                    // The lazy query runs on its own connection, outside the caller's transaction,
                    // so it does not see uncommitted changes made in an outer transaction.
                    var results = new SelectQuery()
                    {
                        Table = new Table(GetSchema(), GetName()),
                        Fields = new List<Select>()
                        {
                            new Select(GetName(), new Field(GetName(), memberName), Select.Operations.Select)
                        },
                        WhereCondition = new WhereStatement(
                            new Field(GetName(), GetName() + "ID"), WhereStatement.Operations.Equal, doID)

                    }.Execute() as List<Dictionary<string, object>>;

                    // Only the first column of the first row is read. A null column leaves the
                    // backing field untouched. No row for this ID would make results[0] throw.
                    if (results[0].Values.First() != DBNull.Value)
                    {
                        object value = results[0].Values.First();

                        // The backing field is assumed to be the property name with a lower-case
                        // first letter and an underscore: Notes becomes _notes. A property that
                        // breaks this convention makes GetField return null and SetValue throw.
                        string backingFieldName = string.Format(
                            "_{0}{1}",
                            memberName[0].ToString().ToLower(),
                            memberName.Substring(1));

                        GetType().GetField(backingFieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
                    }
                }
            }

            //List properties
            RelationshipList relList = property.GetCustomAttribute<RelationshipList>();

            if (relList != null)
            {
                string backingFieldName = string.Format(
                    "_{0}{1}",
                    memberName.Substring(0, 1).ToLower(),
                    memberName.Substring(1));

                var field = GetType().GetField(backingFieldName, BindingFlags.Instance | BindingFlags.NonPublic);

                if (field == null)
                {
                    /*  If it's a list then we should probably already have the backing stored.  And if not, then 
                     *  just return because there's nothing to set anyway.*/
                    return;
                }

                List<string> listProperties = null;

                if (this._retrievedFields != null)
                {
                    // Entries like "Lines.Product.Name" become "Product.Name" for the child query,
                    // so nested field lists flow down one level at a time.
                    listProperties = this._retrievedFields.Where(fieldName => fieldName.StartsWith(memberName + ".")).Select(fieldName => fieldName.Substring(fieldName.IndexOf('.') + 1)).ToList();
                }

                long? doFK = GetType().GetProperty(GetName() + "ID").GetValue(this) as long?;
                var propertyType = field.FieldType.GetGenericArguments()[0];
                var query = new Base.SearchQuery.Query()
                {
                    FieldName = relList.ForeignKeyName,
                    QueryType = Base.SearchQuery.Query.QueryTypes.Equal,
                    Value = doFK
                };

                // Lists are re-queried on every get that reaches here, and the backing field is
                // replaced each time. A null foreign key queries for rows whose key equals null.
                var results = DataObject.GetManyByQuery(propertyType, query, null, null, listProperties);

                // A List<T> of the backing field's element type is built so that the SetValue
                // below matches the field's declared type.
                var value = Activator.CreateInstance(typeof(List<>).MakeGenericType(propertyType)) as IList;

                foreach (var result in results)
                {
                    value.Add(result);
                }

                field.SetValue(this, value);
            }
            else
            {
                //If the reference already exists we don't need to go back.
                property = GetType().GetProperty(memberName + "ID");

                if (property == null || property.GetValue(this) == null)
                {
                    return;
                }

                //We're dealing with a reference; populate if need be.
                var rel = property.GetCustomAttribute<RelationshipAttribute>();

                if (rel != null)
                {
                    long? primaryKey = property.GetValue(this) as long?;
                    string backingName = "_" + memberName[0].ToString().ToLower() + memberName.Substring(1);
                    var backingField = GetType().GetField(backingName, BindingFlags.NonPublic | BindingFlags.Instance);
                    DataObject dataObj = backingField.GetValue(this) as DataObject;

                    if (dataObj != null)
                    {
                        long? referencedObjectID = dataObj
                            .GetType().GetProperty(dataObj.GetName() + "ID")
                            .GetValue(dataObj) as long?;

                        // A loaded reference whose ID still equals the key is reused. Changing the
                        // key property forces a reload on the next get.
                        if (primaryKey == referencedObjectID)
                        {
                            return;
                        }
                    }

                    List<string> properties = null;

                    if (this._retrievedFields != null)
                    {
                        properties = this._retrievedFields.Where(field => field.StartsWith(memberName + ".")).Select(field => field.Substring(field.IndexOf('.') + 1)).ToList();
                    }

                    // The reference is loaded outside any transaction.
                    var referencedObject = DataObject.GetByPrimaryKey(rel.RelationshipTo, (long)primaryKey, null, properties);

                    backingField.SetValue(this, referencedObject);
                }
            }
        }

        protected void CheckSet([CallerMemberName] string memberName = "")
        {
        }

        /// <summary>
        /// Sets the passed in property to the passed in value.  Does not assume that the value is correct and will check for
        /// conversions.  Handles enum conversions and such.
        /// </summary>
        public void SetValue(string Property, object Value)
        {

            PropertyInfo info = this.GetType().GetProperty(Property);
            var propType = info.PropertyType;
            object convertedValue = null;

            //Finding conversions
            try
            {
                //Enum conversion 
                if (propType.BaseType == typeof(Enum))
                {
                    int result = 0;
                    // A numeric string is stored as int. PropertyInfo.SetValue does not convert
                    // int to an enum, so this relies on the setter's own handling.
                    if (Value != null && Value is string && int.TryParse(Value.ToString(), out result))
                    {
                        convertedValue = result;
                    }
                    else
                    {
                        foreach (Enum e in Enum.GetValues(propType))
                        {
                            EnumCodeAttribute codeAttribute = e.GetType().GetRuntimeField(e.ToString()).GetCustomAttribute<EnumCodeAttribute>();
                            if (codeAttribute != null)
                            {
                                // An enum value matches either its EnumCode FullName or its
                                // camel-case display name. With neither match convertedValue stays
                                // null, and a null Value throws here and becomes a
                                // ConversionException.
                                if (codeAttribute.FullName != Value.ToString())
                                    continue;
                                convertedValue = e;
                                break;
                            }
                            else
                            {
                                if (JalviLia.Base.Conversions.CamelCaseToDisplay(e.ToString()) == Value.ToString())
                                {
                                    convertedValue = e;
                                    break;
                                }
                            }
                        }
                    }
                }
                //TimeSpan conversion.
                else if (propType == typeof(TimeSpan))
                {
                    // "  :" and "  /  /" are taken as blank masked input and mean empty.
                    // Non-nullable types get their default value and nullable types get null
                    // below.
                    if ((string)Value == "  :" || (string)Value == "")
                    {
                        convertedValue = default(TimeSpan);
                    }
                    else
                    {
                        convertedValue = TimeSpan.Parse((string)Value);
                    }
                }
                else if (propType == typeof(DateTime))
                {
                    if (((string)Value == "  /  /") || (string)Value == "")
                    {
                        convertedValue = default(DateTime);
                    }
                    else
                    {
                        convertedValue = DateTime.Parse((string)Value);
                    }
                }
                //A null value clears a nullable type.
                else if (Value == null && Nullable.GetUnderlyingType(propType) != null)
                {
                    convertedValue = null;
                }
                //If we have a nullable type but the passed in value is an empty string try to set it to null.  If it's a non-nullable
                //type then it will throw an exception correctly; but if it is nullable we can set as null.
                //Intentionally done here because of ConvertType failures when trying to convert an empty string to other types.
                else if (Value is string && (string)Value == string.Empty &&  
                    (propType == typeof(byte?) || propType == typeof(short?) ||
                    propType == typeof(int?) || propType == typeof(long?) || propType == typeof(bool?)))
                {
                    convertedValue = null;
                }
                else
                {
                    if (propType.IsGenericType && propType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                    {
                        propType = Nullable.GetUnderlyingType(propType);
                    }
                    if (propType == typeof(TimeSpan))
                    {
                        if ((string)Value == "  :" || (string)Value == "")
                        {
                            convertedValue = null;
                        }
                        else
                        {
                            convertedValue = TimeSpan.Parse((string)Value);
                        }
                    }
                    else if (propType == typeof(DateTime))
                    {
                        if (((string)Value == "  /  /") || (string)Value == "")
                        {
                            convertedValue = null;
                        }
                        else
                        {
                            convertedValue = DateTime.Parse((string)Value);
                        }
                    }
                    else if (propType.BaseType == typeof(Enum))
                    {
                        foreach (Enum e in Enum.GetValues(propType))
                        {
                            EnumCodeAttribute codeAttribute = e.GetType().GetRuntimeField(e.ToString()).GetCustomAttribute<EnumCodeAttribute>();
                            if (codeAttribute != null)
                            {
                                if (codeAttribute.FullName != Value.ToString())
                                    continue;
                                convertedValue = e;
                                break;
                            }
                            else
                            {
                                if (JalviLia.Base.Conversions.CamelCaseToDisplay(e.ToString()) == Value.ToString())
                                {
                                    convertedValue = e;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        convertedValue = Convert.ChangeType(Value, propType);
                    }
                }
            }
            catch
            {
                throw new ConversionException("Could not convert to " + propType.Name);
            }

            var dbSchema = this.GetSchema();
            var dbTableName = this.GetName();

            // Validation runs on the converted value before it is assigned. On failure the
            // property keeps its old value and every message is joined, one per line.
            var validationErrors = Validator.ValidateField(dbSchema, dbTableName, Property, convertedValue, this);

            if(validationErrors.Count > 0)
            {
                var errorMessage = "";
                foreach (var err in validationErrors)
                    errorMessage += err + "\n";

                throw new ValidationFailedException(errorMessage);
            }

            info.SetValue(this, convertedValue);
        }

        #region Save Methods

        /// <summary>
        /// Saves a DataObject.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public bool PerformSave(Dictionary<string, string> errors, Transaction transaction = null, List<Guid> validationsToSkip = null, List<Guid> saveFlags = null)
        {
            if(validationsToSkip == null)
            {
                validationsToSkip = new List<Guid>();
            }
            if(saveFlags == null)
            {
                saveFlags = new List<Guid>();
            }

            // A transaction is created only when none is given. It is committed here only in that
            // case, so a caller's transaction stays open for the caller to commit.
            Transaction trans = transaction ?? new Transaction();

            var dbTableName = this.GetName();
            var dbSchema = this.GetSchema();

            var iDField = $"{dbTableName}ID";
            // A null key means the record has never been saved and is inserted. Any value means it
            // is updated, except while importing: a key set on an object never loaded (its original
            // key is null) is inserted as it stands.
            var doID = (long?)this.GetType().GetProperty(iDField).GetValue(this);
            bool isInsert = doID == null || (Communicator.ImportMode && GetDirtyValue<long?>(iDField) == null);

            PreValidate(isInsert, trans, validationsToSkip);

            var validationErrors = Validator.ValidateDataObject(this, isInsert, trans, validationsToSkip);

            // Messages for the same key are appended with two spaces, so entries the caller passed
            // in are kept and extended.
            foreach (var kv in validationErrors)
            {
                if (errors.ContainsKey(kv.Key))
                {
                    errors[kv.Key] += "  " + kv.Value;
                }
                else
                {
                    errors.Add(kv.Key, kv.Value);
                }
            }

            // This also returns false when the caller passed a non-empty errors dictionary. A
            // transaction created here is rolled back; a caller's is left to the caller.
            if (errors.Any())
            {
                if (transaction == null)
                {
                    trans.Rollback();
                }
                return false;
            }

            if(!PreSave(isInsert, trans, saveFlags))
            {
                trans.Rollback();
                return false;
            }

            if (isInsert)
            {
                if (!SaveInsert(trans))
                {
                    trans.Rollback();
                    return false;
                }
            }
            else
            {
                if (!SaveUpdate(doID, trans))
                {
                    trans.Rollback();
                    return false;
                }
            }

            if (!PostSave(isInsert, trans, saveFlags))
            {
                trans.Rollback();
                return false;
            }

            if (transaction == null)
            {
                trans.Commit();
            }

            //Clear the original values and then store our new ones.
            _originalValues.Clear();

            foreach (var prop in this.GetType().GetProperties().Where(
                prop =>
                    prop.GetCustomAttribute<NonDataFieldAttribute>() == null &&
                    prop.GetCustomAttribute<OperationAttribute>() == null &&
                    prop.GetCustomAttribute<RelationshipList>() == null &&
                    prop.GetCustomAttribute<RelationshipNavigationAttribute>() == null))
            {
                //If a value is null we don't want to try creating an instance of that type
                //as it will then always return false when compared against; null is stored as is.
                if (prop.GetValue(this) != null)
                {
                    //Enumerators need to have the backing type stored and not the 
                    //enum.  When we look at these later these types will match with
                    //what we get back from the database.
                    if (prop.PropertyType.IsGenericType &&
                        prop.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)) &&
                        Nullable.GetUnderlyingType(prop.PropertyType).BaseType == typeof(Enum))
                    {
                        _originalValues.Add(
                                prop.Name, Enum.Parse(Nullable.GetUnderlyingType(prop.PropertyType), prop.GetValue(this).ToString())
                            );
                    }
                    else
                    {
                        _originalValues.Add(prop.Name, prop.GetValue(this));
                    }
                }
                else
                {
                    _originalValues.Add(prop.Name, null);
                }
            }

            return true;
        }

        /// <summary>
        /// Perform Save Update without the validation.
        /// </summary>
        /// <returns>True if the save was successful.</returns>
        protected bool PostSaveUpdate(Transaction transaction)
        {
            long doID = (long)this.GetType().GetProperty(GetName() + "ID").GetValue(this);

            if (SaveUpdate(doID, transaction) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Performs an update to existing record.
        /// </summary>
        private bool SaveUpdate(long? doID, Transaction transaction)
        {
            // Every persisted property is written, changed or not, including null values and the
            // key column itself.
            Dictionary<Field, object> fields = new Dictionary<Field, object>();

            foreach (var prop in this.GetType().GetProperties().Where(
                prop => 
                    prop.GetCustomAttribute<NonDataFieldAttribute>() == null &&
                    prop.GetCustomAttribute<OperationAttribute>() == null &&
                    prop.GetCustomAttribute<RelationshipList>() == null &&
                    prop.GetCustomAttribute<RelationshipNavigationAttribute>() == null))
            {
                var field = new Field(GetName(), prop.Name);
                object value = prop.GetValue(this);

                // Enums are written as their underlying number so the column receives the stored
                // numeric value.
                if(value != null && value.GetType().BaseType == typeof(Enum))
                {
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                }

                fields.Add(field, value);
            }

            new UpdateQuery(new Table(GetSchema(), GetName()), fields, 
                    new WhereStatement(
                        new Field(GetName(), GetName() + "ID"), WhereStatement.Operations.Equal, doID)).Execute(transaction);

            return true;
        }

        /// <summary>
        /// Forces an insertion into the database.
        /// </summary>
        private bool SaveInsert(Transaction transaction)
        {
            string dbSchema = this.GetSchema();
            string TableName = this.GetName();

            //Doing this manually on purpose.  Implicit insert will only use explicit fields defined in the class (no relationships).
            //Thus there is no need to include it in our query building.
            var results = new SelectQuery()
            {
                Fields = new List<Select>()
                {
                    new Select(TableName, new Field(TableName, TableName + "ID"), Select.Operations.Max)
                },

                Table = new Table(dbSchema, TableName)
            }.Execute(transaction) as List<Dictionary<string, object>>;

            long doID = 1;
            var record = results[0];
            if (record.Values.First() != DBNull.Value)
            {
                doID = (long)record.Values.First();
                doID = doID + 1;
            }

            // An import keeps the exported key.
            if (Communicator.ImportMode && PrimaryKey != null)
            {
                doID = PrimaryKey.Value;
            }

            var props = this.GetType().GetProperties();

            var fields = new Dictionary<Field, object>();

            fields.Add(new Field(TableName, TableName + "ID"), doID);

            foreach (var prop in props)
            {
                if (prop.GetCustomAttribute<NonDataFieldAttribute>() == null &&
                    prop.GetCustomAttribute<OperationAttribute>() == null &&
                    prop.GetCustomAttribute<RelationshipList>() == null &&
                    prop.GetCustomAttribute<RelationshipNavigationAttribute>() == null)
                {
                    object value = prop.GetValue(this);

                    var field = new Field(TableName, prop.Name);

                    // Null properties are left out of the insert, so the database default applies
                    // to them. The key is in the fields already.
                    if (value != null && prop.Name != TableName + "ID")
                    {

                        if (value.GetType().BaseType == typeof(Enum))
                        {
                            value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                        }

                        fields.Add(field, value);
                    }
                }
            }

            new InsertQuery(new Table(dbSchema, TableName), fields).Execute(transaction);

            // The generated key is written back only after the insert, so PostSave sees the new ID
            // while isInsert is still true.
            props.Where(propInfo => propInfo.Name == TableName + "ID").First().SetValue(this, doID);

            return true;
        }

        /// <summary>
        /// Called before the Insert/Update of a child DataObject.  Any pre-save started saved will occur here.  Do not save the child
        /// class in this method or there WILL be problems.
        /// </summary>
        /// <param name="isInsert"></param>
        /// <param name="transaction"></param>
        public virtual bool PreSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            return true;
        }

        /// <summary>
        /// Called after the Insert/Update of a child DataObject.  All post-save actions should occur here.  Do not save the child class
        /// here or there WILL be problems.
        /// </summary>
        /// <param name="isInsert"></param>
        /// <param name="transaction"></param>
        public virtual bool PostSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            return true;
        }

        public virtual void PreValidate(bool isInsert, Transaction transaction, List<Guid> validationsToSkip)
        {
        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// Gets the DataObject class name.
        /// </summary>
        public string GetName()
        {
            // The table name is the bare class name, and the key column is always that name plus
            // "ID". For class Order the key column is OrderID.
            return this.GetType().Name;
        }

        /// <summary>
        /// Gets the DataObject class Schema.
        /// </summary>
        public string GetSchema()
        {
            // The schema is the last segment of the subclass namespace, so a type in namespace
            // "X.Business.Sales" maps to schema "Sales". Moving a class to another namespace
            // changes the table it reads from and writes to.
            return this.GetType().Namespace.Split('.').Last();
        }

        public bool TryGetValue<T>(string propertyName, out T variableToSet)
        {
            var property = this.GetType().GetProperty(propertyName);

            if (property == null)
            {
                variableToSet = default(T);
                return false;
            }

            try
            {
                // An invalid cast is caught and reported as false with the default value, the same
                // as a missing property.
                variableToSet = (T)property.GetValue(this);
                return true;
            }
            catch
            {
                variableToSet = default(T);
                return false;
            }
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Returns the accompanying DataObject given a Schema and Object name.
        /// </summary>
        public static Type GetDataObjectType(string Schema, string Object)
        {
            var doType = typeof(DataObject);

            // Every DataObject subtype in every loaded assembly is created to read its schema and
            // name. Each type needs a public parameterless constructor, and an abstract subtype
            // makes CreateInstance throw.
            foreach (var subtype in AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => asm.GetTypes()).Where(type => doType.IsAssignableFrom(type) && type != doType))
            {
                var obj = (DataObject)Activator.CreateInstance(subtype);

                if (obj.GetSchema() == Schema && obj.GetName() == Object)
                {
                    return subtype;
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves a data object by a type.
        /// </summary>
        /// <typeparam name="T">The type in which objects to retrieve.  Must be a DataObject.</typeparam>
        /// <param name="PrimaryKey">Primary key of the DataObject to retrieve.</param>
        /// <param name="transaction">The transaction to use when retrieving.</param>
        /// <param name="fieldsToRetrieve">Fields to retrieve from the database</param>
        /// <returns></returns>
        public static T GetByPrimaryKey<T>(long PrimaryKey, Transaction transaction = null, List<string> fieldsToRetrieve = null)
            where T : DataObject
        {
            var doType = typeof(DataObject);

            if (!doType.IsAssignableFrom(typeof(T)) || typeof(T) == doType)
            {
                throw new ArgumentException("Expecting child type of DataObject; received: " + typeof(T).Name);
            }

            return (T)DataObject.GetByPrimaryKey(typeof(T), PrimaryKey, transaction, fieldsToRetrieve);
        }

        /// <summary>
        /// Retrieves a DataObject by Primary Key.
        /// </summary>
        /// <param name="DataObjectType">The type of DataObject to retrieve.</param>
        /// <param name="PrimaryKey">The primary key to lookup.</param>
        /// <param name="transaction">The transaction to use with the retrieval.</param>
        /// <param name="fieldsToRetrieve">A list of fields to return with the data.  This is used with relationships.</param>
        /// <returns></returns>
        public static DataObject GetByPrimaryKey(Type DataObjectType, long PrimaryKey, Transaction transaction = null, List<string> fieldsToRetrieve = null)
        {
            var doType = typeof(DataObject);

            if (!doType.IsAssignableFrom(DataObjectType) || DataObjectType == typeof(DataObject))
            {
                throw new ArgumentException($"Expecting child type of DataObject; received {DataObjectType.Name}");
            }

            var query = new Query()
            {
                FieldName = $"{DataObjectType.Name}ID",
                QueryType = Query.QueryTypes.Equal,
                Value = PrimaryKey
            };

            // A missing key returns null rather than throwing.
            return DataObject.GetManyByQuery(DataObjectType, query, null, transaction, fieldsToRetrieve).FirstOrDefault();
        }

        /// <summary>
        /// Deletes a DataObject.
        /// </summary>
        /// <param name="transaction"></param>
        public bool Delete(Transaction transaction = null)
        {
            bool didCommit = false;

            // Delete commits or rolls back only a transaction it created itself. A caller's
            // transaction is never ended here.
            if (transaction == null)
            {
                transaction = new Transaction();
                didCommit = true;
            }

            if (PreDelete(transaction) == false)
            {
                if (didCommit == true)
                {
                    transaction.Rollback();
                }
                return false;
            }

            long? doID = this.GetType().GetProperty(this.GetName() + "ID").GetValue(this) as long?;

            var query = new DeleteQuery(new Table(this.GetSchema(), this.GetName()),
                new WhereStatement(new Field(this.GetName(), this.GetName() + "ID"),
                WhereStatement.Operations.Equal, doID));

            query.Execute(transaction);

            if (PostDelete(transaction) == false)
            {
                if (didCommit == true)
                {
                    transaction.Rollback();
                }
                return false;
            }

            if (didCommit == true)
            {
                transaction.Commit();
            }

            return true;
        }

        /// <summary>
        /// Called before a delete.
        /// </summary>
        /// <param name="transaction">The transaction to perform the delete.</param>
        protected virtual bool PreDelete(Transaction transaction)
        {
            return true;
        }

        /// <summary>
        /// Called after a delete.
        /// </summary>
        /// <param name="transaction">The transaction to perform the delete.</param>
        protected virtual bool PostDelete(Transaction transaction)
        {
            return true;
        }

        /// <summary>
        /// Returns a single DataObject instance.
        /// </summary>
        public static T GetByQuery<T>(ISearchQuery searchQuery, Transaction transaction = null,
            IEnumerable<SearchOrder> orders = null, List<string> fieldsToRetrieve = null)
            where T : DataObject
        {
            // The first result is taken after any sorting, so the orders decide which record comes
            // back.
            return GetManyByQuery<T>(searchQuery, orders != null ? orders.ToList() : null, transaction, fieldsToRetrieve).FirstOrDefault();
        }

        /// <summary>
        /// Returns an array of DataObjects.
        /// </summary>
        public static T[] GetManyByQuery<T>(ISearchQuery query = null, List<SearchOrder> searchOrders = null, Transaction transaction = null,
            List<string> fieldsToRetrieve = null)
            where T : DataObject
        {
            var results = GetManyByQuery(typeof(T), query, searchOrders, transaction, fieldsToRetrieve);

            if (results == null)
            {
                return new T[] { };
            }

            var resultsCast = new T[results.Length];
            for (int i = 0; i < results.Length; i++)
            {
                resultsCast[i] = (T)results[i];
            }

            return resultsCast;
        }

        /// <summary>
        /// Returns an array of DataObjects.
        /// </summary>
        public static DataObject[] GetManyByQuery(Type dataObjectType, ISearchQuery query, List<SearchOrder> searchOrders = null, Transaction transaction = null,
            List<string> fieldsToRetrieve = null)
        {
            if (!typeof(DataObject).IsAssignableFrom(dataObjectType))
            {
                throw new ArgumentException("Was expecting type of DataObject, received: " + dataObjectType.Name);
            }

            // A throwaway instance supplies the schema, table name and property list for the type
            // being queried.
            var dataObj = (DataObject)Activator.CreateInstance(dataObjectType);
            var dataObjName = dataObj.GetName();

            //Lets build the statement.
            WhereStatement whereStatement = null;
            ConditionGroup conditionGroup = null;
            HashSet<Join> joins = new HashSet<Join>();

            // The key column is always selected first, and the null-row check below depends on
            // that.
            var selects = new List<Select>()
            {
                new Select(dataObj.GetName(), new Field(dataObj.GetName(), dataObj.GetName() + "ID"), Select.Operations.Select)
            };

            if (query != null)
            {
                if (query is SearchGroup)
                {
                    conditionGroup = Conversions.SearchGroupToConditionGroup(query as SearchGroup, dataObj, joins);
                }

                if (query is Query)
                {
                    var searchQuery = query as Query;

                    var field = "";
                    var table = "";

                    // A dotted field name such as "Customer.Region.Name" joins through the path.
                    // The filter then applies to the last table and field: Region, Name.
                    if (searchQuery.FieldName.Contains("."))
                    {
                        joins.AddRange(searchQuery.GetJoins(dataObj.GetType()));

                        var fields = searchQuery.FieldName.Split('.');
                        field = fields.Last();
                        table = fields[fields.Length - 2];
                    }
                    else
                    {
                        field = searchQuery.FieldName;
                        table = dataObj.GetName();
                    }

                    if (searchQuery.QueryType == Query.QueryTypes.Between)
                    {
                        whereStatement = new WhereStatement(new Field(table, field),
                            Conversions.QueryTypeToWhereStatementOperation(searchQuery.QueryType).Value,
                            searchQuery.Low,
                            searchQuery.High);
                    }
                    else
                    {
                        whereStatement = new WhereStatement(new Field(table, field), Conversions.QueryTypeToWhereStatementOperation(searchQuery.QueryType).Value, searchQuery.Value);
                    }


                }
            }

            var queryObj = new SelectQuery()
            {
                Table = new Table(dataObj.GetSchema(), dataObj.GetName())
            };

            // When the query is a SearchGroup the condition group takes over as the WHERE
            // condition. A plain Query only sets whereStatement, so at most one of the two is ever
            // non-null.
            if (whereStatement != null)
            {
                queryObj.WhereCondition = whereStatement;
            }

            if (conditionGroup != null)
            {
                queryObj.WhereCondition = conditionGroup;
            }

            if (joins.Any())
            {
                queryObj.AddJoinRange(joins);
            }

            foreach (var prop in dataObj.GetType().GetProperties())
            {
                if (prop.GetCustomAttribute<NonDataFieldAttribute>() == null)
                {
                    //If we have this attribute, and our option is to NOT retrieve on first get, then return.
                    var optAttrib = prop.GetCustomAttribute<DataFieldOptions>();

                    // Lazy fields are left out of the initial select. CheckGet loads them on first
                    // read by key.
                    if (optAttrib != null &&
                        optAttrib.RetrievalOption == DataFieldOptions.RetrievalOptions.RetrieveOnFirstGet)
                    {
                        continue;
                    }

                    var reqFieldAttrib = prop.GetCustomAttribute<OperationAttribute>();

                    //See if we have any required fields.  Some (such as date/time are required fields for the Age function).
                    if (reqFieldAttrib != null)
                    {
                        if (reqFieldAttrib.RequiredFields != null)
                        {
                            foreach (var requiredField in reqFieldAttrib.RequiredFields)
                            {
                                if (requiredField.Contains("."))
                                {
                                    // Dotted required fields belong to related objects. They are
                                    // pushed into the caller's list only when a list was given, so
                                    // a null fieldsToRetrieve silently drops them.
                                    if (fieldsToRetrieve != null && !fieldsToRetrieve.Contains(requiredField))
                                    {
                                        fieldsToRetrieve.Add(requiredField);
                                    }
                                    continue;
                                }

                                if (selects.FirstOrDefault(sel => sel.Field.FieldName == requiredField) == null)
                                {
                                    selects.Add(new Select(dataObjName, new Field(dataObjName, requiredField), Select.Operations.Select));
                                }
                            }
                        }

                        // Operation properties are computed, so only the columns they depend on
                        // are selected, never the property itself.
                        continue;
                    }

                    //Relationship Navigation
                    if (prop.GetCustomAttribute<RelationshipNavigationAttribute>() != null)
                    {
                        // A navigation property is loaded later by CheckGet through its "<Name>ID"
                        // property. That key column is selected here only when a field list was
                        // supplied. The list is mutated, so the caller sees the added entries.
                        if (fieldsToRetrieve != null)
                        {
                            string iDField = prop.Name + "ID";
                            if (!fieldsToRetrieve.Contains(iDField))
                            {
                                //Turns "Approver" into "ApproverID"
                                fieldsToRetrieve.Add(iDField);
                                selects.Add(new Select(dataObjName, new Field(dataObjName, iDField), Select.Operations.Select));
                            }
                        }

                        continue;
                    }

                    //Regular Lists don't get retrieved from the database at this level. They are populated by CheckGet
                    if (prop.GetCustomAttribute<RelationshipList>() != null)
                    {
                        continue;
                    }
                    selects.Add(new Select(dataObjName, new Field(dataObjName, prop.Name), Select.Operations.Select));
                }
            }

            queryObj.Fields = selects;

            var results = queryObj.Execute(transaction) as List<Dictionary<string, object>>;

            var returnedDataObjs = new List<DataObject>();
            foreach (Dictionary<string, object> row in results)
            {

                //Only return the row if its not full of nulls.  This occurs when an outer join happens, like in case
                //of an attachment.
                if (row.First().Value != DBNull.Value)
                {
                    var rowObj = (DataObject)Activator.CreateInstance(dataObjectType);
                    Dictionary<string, object> originalValues = new Dictionary<string, object>();

                    foreach (var kv in row)
                    {
                        var prop = dataObjectType.GetProperty(kv.Key);
                        object propValue = kv.Value;

                        if (propValue is DBNull)
                        {
                            propValue = null;
                        }

                        if (prop != null)
                        {
                            //Enums need to have their original values saved as the actual type and not
                            //the enumerator type.  See SaveUpdate for more details.
                            if (propValue != null && prop.PropertyType.IsGenericType &&
                                prop.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)) &&
                                Nullable.GetUnderlyingType(prop.PropertyType).BaseType == typeof(Enum))
                            {
                                prop.SetValue(rowObj,
                                    Enum.Parse(Nullable.GetUnderlyingType(prop.PropertyType), propValue.ToString())
                                    );

                                originalValues.Add(kv.Key, Enum.Parse(Nullable.GetUnderlyingType(prop.PropertyType), propValue.ToString()));
                            }
                            else
                            {
                                prop.SetValue(rowObj, propValue);
                                originalValues.Add(kv.Key, propValue);
                            }
                        }
                    }

                    //Store what we just retrieved into the retrieved fields.
                    //This allows us to better manage expensive 1:m operations.
                    dataObj.GetType().GetField(nameof(_originalValues), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rowObj, originalValues);
                    // Every object from one query shares the same fieldsToRetrieve list instance.
                    // CheckGet reads its dotted entries to pass nested field lists on to related
                    // lookups.
                    rowObj._retrievedFields = fieldsToRetrieve;

                    returnedDataObjs.Add(rowObj);
                }
            }

            // With no sort orders the rows keep whatever order the database returned.
            if (searchOrders == null || searchOrders.Count() == 0 || searchOrders.Any() == false)
            {
                return returnedDataObjs.ToArray();
            }

            IOrderedEnumerable<DataObject> sorted = null;

            // Sort keys are read back through Binding as text and then converted to the property
            // type. A dotted path such as "Customer.Status:x" keeps only "Status" to find the
            // property type on the final related type. A value that fails to convert sorts as
            // null.
            Func<DataObject, string, object> sortFunction = (dObj, field) =>
            {
                string possibleEnumeratorField = field;

                possibleEnumeratorField = possibleEnumeratorField.Substring(possibleEnumeratorField.LastIndexOf('.') + 1);

                if (possibleEnumeratorField.Contains(':'))
                {
                    possibleEnumeratorField = possibleEnumeratorField.Substring(0, possibleEnumeratorField.IndexOf(':'));
                }

                var propType = Binding.GetFinalDataObjectType(field, dataObjectType).GetProperty(possibleEnumeratorField).PropertyType;
                propType = Nullable.GetUnderlyingType(propType) ?? propType;

                if (typeof(Enum).IsAssignableFrom(propType))
                {
                    // ShowIndex makes Binding return the enum's number, which Enum.Parse turns
                    // back into the enum. Enums therefore sort by their numeric value, not by
                    // display text.
                    return Enum.Parse(propType, Binding.GetString($"{{{field}}}", dObj, Binding.EnumOptions.ShowIndex));

                }
                else
                {
                    try
                    {
                        return Convert.ChangeType(Binding.GetString($"{{{field}}}", dObj, Binding.EnumOptions.ShowIndex), propType);
                    }
                    catch
                    {
                        return null;
                    }
                }
            };

            // The first order uses OrderBy or OrderByDescending and each later one chains a
            // ThenBy, so the list order sets the sort priority. The loop variable is captured per
            // iteration, which is safe for foreach in C# 5 and later.
            foreach (var order in searchOrders)
            {
                if (order.SortDirection == SearchOrder.SortDirections.Descending)
                {
                    if (sorted == null)
                    {
                        sorted = returnedDataObjs.OrderByDescending(dObj => sortFunction(dObj, order.FieldName));
                    }
                    else
                    {
                        sorted = sorted.ThenByDescending(dObj => sortFunction(dObj, order.FieldName));
                    }
                }
                else
                {
                    if (sorted == null)
                    {
                        sorted = returnedDataObjs.OrderBy(dObj => sortFunction(dObj, order.FieldName));
                    }
                    else
                    {
                        sorted = sorted.ThenBy(dObj => sortFunction(dObj, order.FieldName));
                    }
                }
            }

            return sorted.ToArray();
        }

        /// <summary>
        /// Creates an XML element representing all properties on the DataObject.  Relationships get an extra element denoting the type of relationship and the
        /// foreign key that links the tables.
        /// </summary>
        public string WriteXml()
        {
            XElement doElement = new XElement("object", new XAttribute("name", GetType().FullName));

            var properties = this.GetType().GetProperties().Where(aProp => aProp.GetCustomAttribute<NonDataFieldAttribute>() == null &&
                aProp.GetCustomAttribute<OperationAttribute>() == null && aProp.GetCustomAttribute<ExcludeFromExport>() == null &&
                aProp.GetCustomAttribute<RelationshipList>() == null && aProp.GetCustomAttribute<RelationshipNavigationAttribute>() == null);

            foreach (var prop in properties)
            {
                string relationship = null;
                RelationshipAttribute relAttribute = prop.GetCustomAttribute<RelationshipAttribute>();

                if (relAttribute != null)
                {
                    // The relationship attribute is written as "TypeFullName+ForeignKey" and falls
                    // back to the property name when no foreign key name is set.
                    relationship = string.Format("{0}+{1}", relAttribute.RelationshipTo.FullName, relAttribute.ForeignKeyName ?? prop.Name);
                }

                if (prop.PropertyType.BaseType == typeof(Enum))
                {
                    // The (int) cast applies only to enums whose underlying type is int. Nullable
                    // enums fall to the last branch and export their name.
                    doElement.Add(new XElement("property", new XAttribute("name", prop.Name),
                        relationship != null ? new XAttribute("relationship", relationship) : null, (int)prop.GetValue(this)));
                }
                else if (prop.PropertyType == typeof(DateTime))
                {
                    DateTime dt = (DateTime)prop.GetValue(this);

                    // Dates are exported as month/day/year with the time of day.
                    doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null, dt.ToString("MM/dd/yyyy HH:mm:ss")));
                }
                else if (prop.PropertyType == typeof(DateTime?))
                {
                    DateTime? dt = (DateTime?)prop.GetValue(this);
                    if (dt == null)
                    {
                        doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null));
                    }
                    else
                    {
                        doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null, dt.Value.ToString("MM/dd/yyyy HH:mm:ss")));
                    }

                }
                else if (prop.PropertyType == typeof(TimeSpan))
                {
                    TimeSpan ts = (TimeSpan)prop.GetValue(this);

                    doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null, ts.ToDisplayTime()));
                }
                else if (prop.PropertyType == typeof(TimeSpan?))
                {
                    TimeSpan? ts = (TimeSpan?)prop.GetValue(this);
                    if (ts == null)
                    {
                        doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null));
                    }
                    else
                    {
                        doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null, ts.Value.ToDisplayTime()));
                    }

                }
                else
                {
                    doElement.Add(new XElement("property", new XAttribute("name", prop.Name), relationship != null ? new XAttribute("relationship", relationship) : null, prop.GetValue(this)));
                }
            }

            return doElement.ToString();
        }
        #endregion

        [NonDataField]
        public long? PrimaryKey
        {
            get
            {
                return this.GetType().GetProperty(this.GetName() + "ID").GetValue(this) as long?;
            }
        }

        /// <summary>
        /// Checks to see if the current value of a field has changed from the original value.  This is only valid if
        /// the data object has been retrieved from the database.
        /// </summary>
        public bool IsFieldDirty(string fieldName)
        {
            //New objects are always dirty.
            if (!_originalValues.ContainsKey(fieldName))
            {
                return true;
            }

            var propObj = GetType().GetProperty(fieldName);

            //Field doesn't correspond to anything; guess it's dirty?
            if (propObj == null)
            {
                return true;
            }

            object valueThis = propObj.GetValue(this);

            //If both are null then they are the same.
            if (valueThis == null && _originalValues[fieldName] == null)
            {
                return false;
            }

            //If one is null then they don't match.
            if (valueThis == null && _originalValues[fieldName] != null)
            {
                return true;
            }

            //Otherwise do an object comparison; this should ensure we aren't looking at numbers
            //and such.
            return !valueThis.Equals(_originalValues[fieldName]);
        }

        /// <summary>
        /// Returns the original value of a dirty (modified) DataObject field.
        /// </summary>
        public T GetDirtyValue<T>(string fieldName)
        {
            object obj;
            // This returns the recorded original value whether or not the field is dirty. It
            // returns default(T) when there is no entry and throws on a type mismatch.
            if (_originalValues.TryGetValue(fieldName, out obj))
            {
                return (T)obj;
            }

            return default(T);
        }
    }
}
