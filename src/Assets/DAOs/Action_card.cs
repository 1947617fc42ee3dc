using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.Text;
using Fields = DAO.Action_card.Fields;
using ConcurrencyOptions = DAO.Action_card.ConcurrencyOptions;
namespace DAOData
{
[Serializable]
public abstract class Action_card {
private readonly string ConnectionString = Universal.GetConnectionString();
protected const string LayerGenTableName = "action_card";
protected const string LayerGenTableNameDelimited = "[action_card]";
private const string LayerGenFieldNames = "[channel_type],[copyright],[emotion],[energy_cost],[min_level],[section],[skill],[skill_points],[skill2],[skill2_points],[target_age],[target_gender],[target_style],[target_tone],[title]"; 
private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15"; 
protected const string LayerGenPrimaryKey = "id";
private long _id;
private string _title;
private long _channel_type;
private long _section;
private long _target_age;
private long _target_gender;
private long _target_tone;
private long _target_style;
private long _skill;
private long _skill_points;
private long _skill2;
private long _skill2_points;
private long _energy_cost;
private long _min_level;
private long _copyright;
private long _emotion;
private bool _isDirty;
private readonly String _connectionString;
protected bool _isUpdate;
private bool _isReadOnly;
private byte[] _concurrencyArray;
private readonly DAO.Action_card.ConcurrencyOptions _concurrency;
private readonly Dictionary<DAO.Action_card.Fields, bool> _nullDictionary;
private readonly Dictionary<DAO.Action_card.Fields, string> _internalNameDictionary;
private long _oldPrimaryKeyValue;
public DAO.Action_card.ConcurrencyOptions Concurrency {
get {
return _concurrency;
}
}
public Dictionary<DAO.Action_card.Fields, bool> NullDictionary {
get {
return _nullDictionary;
}
}
public Dictionary<DAO.Action_card.Fields, string> InternalNameDictionary {
get {
return _internalNameDictionary;
}
}
protected Action_card() {
_concurrency = ConcurrencyOptions.Ignore;
_isUpdate = false;
_isDirty = false;
_isReadOnly = false;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This will get the row from the database and fill it in the object.  
/// It will be populated to its entire potential.  
/// Use Get instead of this if you are going to be using joins or have
///a large number of tables.
/// </summary> 
/// <param name="id"></param>
protected Action_card(long id) {
_concurrency = ConcurrencyOptions.Ignore;
_isUpdate = true;
_isDirty = false;
_isReadOnly = false;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			
Get(id);
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This is used for performance related issues like running through lots of tables quickly.  
/// Only the fields that needs to be populated will be populated.
/// This will also force the row to be read only as saving a partially filled table would be devistating.  
/// </summary>
protected Action_card(long id, List<DAO.Action_card.Fields> fields) {
_concurrency = ConcurrencyOptions.Ignore;
_isUpdate = true;
_isDirty = false;
_isReadOnly = fields != null && fields.Count > 0;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			
Get(id, fields);
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This will accept a data row and fill the base object with the dataRow.
/// <p>Used by the Fill methods in all the DAL objects generated</p>
/// </summary>
protected Action_card(DataRow dr) {
_concurrency = ConcurrencyOptions.Ignore;
_isUpdate = true;
_isReadOnly = false;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			Fill(dr);
_isDirty = false;			
_oldPrimaryKeyValue = _id;
}
/// <param name="concurrency">Sets the concurrency type when doing an update.  If it is any value other then Ignore, Save refuses to write a row that is out of sync with the database.</param>
protected Action_card(ConcurrencyOptions concurrency) {
_concurrency = concurrency;
_isUpdate = false;
_isDirty = false;
_isReadOnly = false;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This will get the row from the database and fill it in the object.  
/// It will be populated to its entire potential.  
/// Use Get instead of this if you are going to be using joins or have
///a large number of tables.
/// </summary> 
/// <param name="id"></param>
/// <param name="concurrency">Sets the concurrency type when doing an update.  If it is any value other then Ignore, Save refuses to write a row that is out of sync with the database.</param>
protected Action_card(long id, ConcurrencyOptions concurrency) {
_concurrency = concurrency;
_isUpdate = true;
_isDirty = false;
_isReadOnly = false;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			
Get(id);
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This is used for performance related issues like running through lots of tables quickly.  
/// Only the fields that needs to be populated will be populated.
/// This will also force the row to be read only as saving a partially filled table would be devistating.  
/// </summary>
/// <param name="concurrency">Sets the concurrency type when doing an update.  If it is any value other then Ignore, Save refuses to write a row that is out of sync with the database.</param>
protected Action_card(long id, List<DAO.Action_card.Fields> fields, ConcurrencyOptions concurrency) {
_concurrency = concurrency;
_isUpdate = true;
_isDirty = false;
_isReadOnly = fields != null && fields.Count > 0;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			
Get(id, fields);
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This will accept a data row and fill the base object with the dataRow.
/// <p>Used by the Fill methods in all the DAL objects generated</p>
/// </summary>
/// <param name="concurrency">Sets the concurrency type when doing an update.  If it is any value other then Ignore, Save refuses to write a row that is out of sync with the database.</param>
protected Action_card(DataRow dr, ConcurrencyOptions concurrency) {
_concurrency = concurrency;
_isUpdate = true;
_isReadOnly = false;
_connectionString = ConnectionString; 
_nullDictionary = new Dictionary<Fields, bool>(){
{Fields.Id, true}, 
{Fields.Title, true}, 
{Fields.Channel_type, true}, 
{Fields.Section, true}, 
{Fields.Target_age, true}, 
{Fields.Target_gender, true}, 
{Fields.Target_tone, true}, 
{Fields.Target_style, true}, 
{Fields.Skill, true}, 
{Fields.Skill_points, true}, 
{Fields.Skill2, true}, 
{Fields.Skill2_points, true}, 
{Fields.Energy_cost, true}, 
{Fields.Min_level, true}, 
{Fields.Copyright, true}, 
{Fields.Emotion, true}, 
};
_internalNameDictionary = new Dictionary<Fields, string>(){
{Fields.Id, LayerGenPrimaryKey}, 
{Fields.Title, "title"}, 
{Fields.Channel_type, "channel_type"}, 
{Fields.Section, "section"}, 
{Fields.Target_age, "target_age"}, 
{Fields.Target_gender, "target_gender"}, 
{Fields.Target_tone, "target_tone"}, 
{Fields.Target_style, "target_style"}, 
{Fields.Skill, "skill"}, 
{Fields.Skill_points, "skill_points"}, 
{Fields.Skill2, "skill2"}, 
{Fields.Skill2_points, "skill2_points"}, 
{Fields.Energy_cost, "energy_cost"}, 
{Fields.Min_level, "min_level"}, 
{Fields.Copyright, "copyright"}, 
{Fields.Emotion, "emotion"}, 
};			Fill(dr);
_isDirty = false;			
_oldPrimaryKeyValue = _id;
}
public virtual long Id { 
get{ return _id;}
protected set{ _id = value; _isDirty = true;}
}
/// <summary>
/// Field Name: title
/// </summary>
public virtual string Title {
get{ return _title;}
set{ _title = value; _isDirty = true;
if (value == null)
{
SetNull(Fields.Title);
}
else UnsetNull(Fields.Title);}
}
/// <summary>
/// Field Name: channel_type
/// </summary>
public virtual long Channel_type {
get{ return _channel_type;}
set{ _channel_type = value; _isDirty = true;
UnsetNull(Fields.Channel_type);
}
}
/// <summary>
/// Field Name: section
/// </summary>
public virtual long Section {
get{ return _section;}
set{ _section = value; _isDirty = true;
UnsetNull(Fields.Section);
}
}
/// <summary>
/// Field Name: target_age
/// </summary>
public virtual long Target_age {
get{ return _target_age;}
set{ _target_age = value; _isDirty = true;
UnsetNull(Fields.Target_age);
}
}
/// <summary>
/// Field Name: target_gender
/// </summary>
public virtual long Target_gender {
get{ return _target_gender;}
set{ _target_gender = value; _isDirty = true;
UnsetNull(Fields.Target_gender);
}
}
/// <summary>
/// Field Name: target_tone
/// </summary>
public virtual long Target_tone {
get{ return _target_tone;}
set{ _target_tone = value; _isDirty = true;
UnsetNull(Fields.Target_tone);
}
}
/// <summary>
/// Field Name: target_style
/// </summary>
public virtual long Target_style {
get{ return _target_style;}
set{ _target_style = value; _isDirty = true;
UnsetNull(Fields.Target_style);
}
}
/// <summary>
/// Field Name: skill
/// </summary>
public virtual long Skill {
get{ return _skill;}
set{ _skill = value; _isDirty = true;
UnsetNull(Fields.Skill);
}
}
/// <summary>
/// Field Name: skill_points
/// </summary>
public virtual long Skill_points {
get{ return _skill_points;}
set{ _skill_points = value; _isDirty = true;
UnsetNull(Fields.Skill_points);
}
}
/// <summary>
/// Field Name: skill2
/// </summary>
public virtual long Skill2 {
get{ return _skill2;}
set{ _skill2 = value; _isDirty = true;
UnsetNull(Fields.Skill2);
}
}
/// <summary>
/// Field Name: skill2_points
/// </summary>
public virtual long Skill2_points {
get{ return _skill2_points;}
set{ _skill2_points = value; _isDirty = true;
UnsetNull(Fields.Skill2_points);
}
}
/// <summary>
/// Field Name: energy_cost
/// </summary>
public virtual long Energy_cost {
get{ return _energy_cost;}
set{ _energy_cost = value; _isDirty = true;
UnsetNull(Fields.Energy_cost);
}
}
/// <summary>
/// Field Name: min_level
/// </summary>
public virtual long Min_level {
get{ return _min_level;}
set{ _min_level = value; _isDirty = true;
UnsetNull(Fields.Min_level);
}
}
/// <summary>
/// Field Name: copyright
/// </summary>
public virtual long Copyright {
get{ return _copyright;}
set{ _copyright = value; _isDirty = true;
UnsetNull(Fields.Copyright);
}
}
/// <summary>
/// Field Name: emotion
/// </summary>
public virtual long Emotion {
get{ return _emotion;}
set{ _emotion = value; _isDirty = true;
UnsetNull(Fields.Emotion);
}
}
/// <summary>
/// This accepts a DataRow object and fills the object with the DataRow data.
/// </summary>
protected void Fill(DataRow dr) {
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Id], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Id]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Id);
}
else
{
Id = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Id]];
UnsetNull(DAO.Action_card.Fields.Id);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Id);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Title], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Title]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Title);
}
else
{
Title = (string)dr[_internalNameDictionary[DAO.Action_card.Fields.Title]];
UnsetNull(DAO.Action_card.Fields.Title);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Title);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Channel_type], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Channel_type]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Channel_type);
}
else
{
Channel_type = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Channel_type]];
UnsetNull(DAO.Action_card.Fields.Channel_type);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Channel_type);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Section], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Section]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Section);
}
else
{
Section = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Section]];
UnsetNull(DAO.Action_card.Fields.Section);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Section);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_age], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Target_age]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Target_age);
}
else
{
Target_age = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_age]];
UnsetNull(DAO.Action_card.Fields.Target_age);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Target_age);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_gender], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Target_gender]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Target_gender);
}
else
{
Target_gender = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_gender]];
UnsetNull(DAO.Action_card.Fields.Target_gender);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Target_gender);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_tone], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Target_tone]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Target_tone);
}
else
{
Target_tone = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_tone]];
UnsetNull(DAO.Action_card.Fields.Target_tone);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Target_tone);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_style], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Target_style]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Target_style);
}
else
{
Target_style = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_style]];
UnsetNull(DAO.Action_card.Fields.Target_style);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Target_style);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Skill]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Skill);
}
else
{
Skill = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill]];
UnsetNull(DAO.Action_card.Fields.Skill);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Skill);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill_points], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Skill_points]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Skill_points);
}
else
{
Skill_points = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill_points]];
UnsetNull(DAO.Action_card.Fields.Skill_points);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Skill_points);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill2], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Skill2);
}
else
{
Skill2 = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2]];
UnsetNull(DAO.Action_card.Fields.Skill2);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Skill2);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill2_points], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2_points]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Skill2_points);
}
else
{
Skill2_points = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2_points]];
UnsetNull(DAO.Action_card.Fields.Skill2_points);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Skill2_points);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Energy_cost], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Energy_cost]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Energy_cost);
}
else
{
Energy_cost = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Energy_cost]];
UnsetNull(DAO.Action_card.Fields.Energy_cost);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Energy_cost);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Min_level], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Min_level]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Min_level);
}
else
{
Min_level = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Min_level]];
UnsetNull(DAO.Action_card.Fields.Min_level);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Min_level);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Copyright], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Copyright]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Copyright);
}
else
{
Copyright = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Copyright]];
UnsetNull(DAO.Action_card.Fields.Copyright);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Copyright);
}
if (HasField(_internalNameDictionary[DAO.Action_card.Fields.Emotion], dr) )
{
if (dr[_internalNameDictionary[DAO.Action_card.Fields.Emotion]] == DBNull.Value)
{
this.SetNull(DAO.Action_card.Fields.Emotion);
}
else
{
Emotion = (long)dr[_internalNameDictionary[DAO.Action_card.Fields.Emotion]];
UnsetNull(DAO.Action_card.Fields.Emotion);
}
}
else
{
this._isReadOnly = true;
this.SetNull(DAO.Action_card.Fields.Emotion);
}
if (_concurrency != ConcurrencyOptions.Ignore)
{
_concurrencyArray =	GetSerializedObject(this);
}
}

/// <summary>
/// This checks if a field exists in a sqlite datareader
/// </summary>
protected bool HasField(string fieldName, SqliteDataReader reader)
{
for (int i = 0; i < reader.FieldCount; i++)
{
if (reader.GetName(i) == fieldName)
return true;
}
return false;
}
/// <summary>
/// This checks if a field exists in a DataRow
/// </summary>
protected bool HasField(string fieldName, DataRow row)
{
return row.Table.Columns.Contains(fieldName);
}
/// <summary>
/// This is used for performance related issues like running through lots of tables quickly.  
/// Only the fields that needs to be populated will be populated.
/// This will also force the row to be read only as saving a partially filled table would be devistating.  
/// </summary>
protected void Get(long id, List<DAO.Action_card.Fields> fields) {
string fieldResult = "[id],";
if (fields == null || fields.Count == 0) 
fieldResult = "*";
else {
foreach (DAO.Action_card.Fields field in fields)
{
fieldResult += "[" + InternalNameDictionary[field] + "],";
}
fieldResult = fieldResult.TrimEnd(',');
}

var sql = @"SELECT " + fieldResult + " FROM [action_card] "
+							"WHERE id=" + id;
SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
using (SqliteCommand cmd = new SqliteCommand())
{
cmd.CommandType = CommandType.Text;
cmd.CommandText = sql;
cmd.Connection = cn;
try
{
using (SqliteDataReader dr = cmd.ExecuteReader())
{
if (!dr.HasRows) throw new DAO.RowNotFoundException("action_card: Could not find row with id of " 
+ id);
while (dr.Read())
{
Id = (long)dr[LayerGenPrimaryKey];
UnsetNull(DAO.Action_card.Fields.Id);
if (!HasField("title",dr) || dr.IsDBNull(dr.GetOrdinal("title")))
{
this.SetNull(DAO.Action_card.Fields.Title);
}
else
{
Title = (string)dr["title"];
UnsetNull(DAO.Action_card.Fields.Title);
}if (!HasField("channel_type",dr) || dr.IsDBNull(dr.GetOrdinal("channel_type")))
{
this.SetNull(DAO.Action_card.Fields.Channel_type);
}
else
{
Channel_type = (long)dr["channel_type"];
UnsetNull(DAO.Action_card.Fields.Channel_type);
}if (!HasField("section",dr) || dr.IsDBNull(dr.GetOrdinal("section")))
{
this.SetNull(DAO.Action_card.Fields.Section);
}
else
{
Section = (long)dr["section"];
UnsetNull(DAO.Action_card.Fields.Section);
}if (!HasField("target_age",dr) || dr.IsDBNull(dr.GetOrdinal("target_age")))
{
this.SetNull(DAO.Action_card.Fields.Target_age);
}
else
{
Target_age = (long)dr["target_age"];
UnsetNull(DAO.Action_card.Fields.Target_age);
}if (!HasField("target_gender",dr) || dr.IsDBNull(dr.GetOrdinal("target_gender")))
{
this.SetNull(DAO.Action_card.Fields.Target_gender);
}
else
{
Target_gender = (long)dr["target_gender"];
UnsetNull(DAO.Action_card.Fields.Target_gender);
}if (!HasField("target_tone",dr) || dr.IsDBNull(dr.GetOrdinal("target_tone")))
{
this.SetNull(DAO.Action_card.Fields.Target_tone);
}
else
{
Target_tone = (long)dr["target_tone"];
UnsetNull(DAO.Action_card.Fields.Target_tone);
}if (!HasField("target_style",dr) || dr.IsDBNull(dr.GetOrdinal("target_style")))
{
this.SetNull(DAO.Action_card.Fields.Target_style);
}
else
{
Target_style = (long)dr["target_style"];
UnsetNull(DAO.Action_card.Fields.Target_style);
}if (!HasField("skill",dr) || dr.IsDBNull(dr.GetOrdinal("skill")))
{
this.SetNull(DAO.Action_card.Fields.Skill);
}
else
{
Skill = (long)dr["skill"];
UnsetNull(DAO.Action_card.Fields.Skill);
}if (!HasField("skill_points",dr) || dr.IsDBNull(dr.GetOrdinal("skill_points")))
{
this.SetNull(DAO.Action_card.Fields.Skill_points);
}
else
{
Skill_points = (long)dr["skill_points"];
UnsetNull(DAO.Action_card.Fields.Skill_points);
}if (!HasField("skill2",dr) || dr.IsDBNull(dr.GetOrdinal("skill2")))
{
this.SetNull(DAO.Action_card.Fields.Skill2);
}
else
{
Skill2 = (long)dr["skill2"];
UnsetNull(DAO.Action_card.Fields.Skill2);
}if (!HasField("skill2_points",dr) || dr.IsDBNull(dr.GetOrdinal("skill2_points")))
{
this.SetNull(DAO.Action_card.Fields.Skill2_points);
}
else
{
Skill2_points = (long)dr["skill2_points"];
UnsetNull(DAO.Action_card.Fields.Skill2_points);
}if (!HasField("energy_cost",dr) || dr.IsDBNull(dr.GetOrdinal("energy_cost")))
{
this.SetNull(DAO.Action_card.Fields.Energy_cost);
}
else
{
Energy_cost = (long)dr["energy_cost"];
UnsetNull(DAO.Action_card.Fields.Energy_cost);
}if (!HasField("min_level",dr) || dr.IsDBNull(dr.GetOrdinal("min_level")))
{
this.SetNull(DAO.Action_card.Fields.Min_level);
}
else
{
Min_level = (long)dr["min_level"];
UnsetNull(DAO.Action_card.Fields.Min_level);
}if (!HasField("copyright",dr) || dr.IsDBNull(dr.GetOrdinal("copyright")))
{
this.SetNull(DAO.Action_card.Fields.Copyright);
}
else
{
Copyright = (long)dr["copyright"];
UnsetNull(DAO.Action_card.Fields.Copyright);
}if (!HasField("emotion",dr) || dr.IsDBNull(dr.GetOrdinal("emotion")))
{
this.SetNull(DAO.Action_card.Fields.Emotion);
}
else
{
Emotion = (long)dr["emotion"];
UnsetNull(DAO.Action_card.Fields.Emotion);
}
}
_isDirty = false;
if (_concurrency != ConcurrencyOptions.Ignore)
{
_concurrencyArray = GetSerializedObject(this);
}
}
}
catch (Exception ex)
{
throw new Exception("SQL: " + cmd.CommandText, ex);
}
}
}
private void Get(long id) {
Get(id, null);
}

/// <summary>
/// This will mark a field as not null.
/// </summary>
private void UnsetNull(DAO.Action_card.Fields field) {
_nullDictionary[field] = false;
}
/// <summary>
/// This will set a field to null in the database.
/// </summary>
public void SetNull(DAO.Action_card.Fields field){
_isDirty = true;
_nullDictionary[field] = true;
}
/// <summary>
/// Determines if the field is set to null in the database.
/// </summary>
public bool IsNull(DAO.Action_card.Fields field){
return (bool)_nullDictionary[field];
}
/// <summary>
/// Resets the data in the object to defaults.  Used after deleting an object.
/// </summary>
private void ResetToDefault() {
_nullDictionary[Fields.Title] = true;
_nullDictionary[Fields.Channel_type] = true;
_nullDictionary[Fields.Section] = true;
_nullDictionary[Fields.Target_age] = true;
_nullDictionary[Fields.Target_gender] = true;
_nullDictionary[Fields.Target_tone] = true;
_nullDictionary[Fields.Target_style] = true;
_nullDictionary[Fields.Skill] = true;
_nullDictionary[Fields.Skill_points] = true;
_nullDictionary[Fields.Skill2] = true;
_nullDictionary[Fields.Skill2_points] = true;
_nullDictionary[Fields.Energy_cost] = true;
_nullDictionary[Fields.Min_level] = true;
_nullDictionary[Fields.Copyright] = true;
_nullDictionary[Fields.Emotion] = true;
_oldPrimaryKeyValue = _id;
}
/// <summary>
/// This deletes the row from the database based on the _id field.
/// </summary>
public void Delete() {
var sql = @"DELETE FROM [action_card] WHERE [id]=" + _id;
SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
using (SqliteCommand cmd = new SqliteCommand()) 
{
cmd.Connection = cn;
cmd.CommandType = CommandType.Text;
cmd.CommandText = sql;
try 
{
cmd.ExecuteNonQuery();
}
catch (Exception ex)
{
throw new Exception("SQL: " + cmd.CommandText, ex);
}
}
ResetToDefault();
_isDirty = false;
_isUpdate = false;
}
/// <summary>
/// This saves the object to the database.  
/// Why is it called save and not update?   
/// Save will do an insert if you should call your 
/// object "save" even if you are updating a pre-existing row 
/// in the database.  
/// It knows whether to do an insert or an update based on how the
/// object was initialized.
/// If you initialized it via an empty constructor then it will do an
/// insert.  
/// If you initialized it via an empty constructor and asked for
/// an autonumber back after the save, it will update your local 
/// object.
/// If you initialized it by Get then it will do an update.
/// </summary>
public void Save() {
this.Save(false);
}
/// <summary>
/// This saves the object to the database.  
/// Why is it called save and not update?   
/// Save will do an insert if you should call your 
/// object "save" even if you are updating a pre-existing row 
/// in the database.  
/// It knows whether to do an insert or an update based on how the
/// object was initialized.
/// If you initialized it via an empty constructor then it will do an
/// insert.  
/// If you initialized it via an empty constructor and asked for
/// an autonumber back after the save, it will update your local 
/// object.
/// If you initialized it by Get then it will do an update.
/// </summary>
/// <param name="forceSave">If this is true it will force a save even if it is marked ReadOnly.  Only done for scenarios when saving a partial object which is almost never done.</param>
public void Save(bool forceSave) {
if(!_isDirty) return;
if (_isReadOnly && !forceSave) {
throw new DAO.ReadOnlyException("action_card is in a read-only " +
"state because only partial fields " +
"have been loaded!");
}
if(!_isUpdate) {
SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
using (SqliteCommand cmd = new SqliteCommand()){
try { 
cmd.Connection = cn;
cmd.CommandType = CommandType.Text;
cmd.CommandText = @"INSERT INTO [action_card] ([channel_type],[copyright],[emotion],[energy_cost],[min_level],[section],[skill],[skill_points],[skill2],[skill2_points],[target_age],[target_gender],[target_style],[target_tone],[title]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15); SELECT last_insert_rowid();";
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Channel_type) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = _channel_type});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Copyright) ? new SqliteParameter("@val2", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64){Value = _copyright});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Emotion) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = _emotion});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Energy_cost) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = _energy_cost});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Min_level) ? new SqliteParameter("@val5", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64){Value = _min_level});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Section) ? new SqliteParameter("@val6", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64){Value = _section});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill) ? new SqliteParameter("@val7", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64){Value = _skill});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill_points) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = _skill_points});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2) ? new SqliteParameter("@val9", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64){Value = _skill2});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2_points) ? new SqliteParameter("@val10", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64){Value = _skill2_points});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_age) ? new SqliteParameter("@val11", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64){Value = _target_age});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_gender) ? new SqliteParameter("@val12", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64){Value = _target_gender});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_style) ? new SqliteParameter("@val13", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64){Value = _target_style});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_tone) ? new SqliteParameter("@val14", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Int64){Value = _target_tone});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Title) ? new SqliteParameter("@val15", System.Data.DbType.String){Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.String){Value = _title});
object result = cmd.ExecuteScalar();
_id = (long)result;
_oldPrimaryKeyValue = _id;
_isUpdate = true;
_isDirty = false;
if (_concurrency != ConcurrencyOptions.Ignore)
{
_concurrencyArray = GetSerializedObject(this);
}
} 
catch (Exception ex)
{
if (ex.Message.Contains("is full")) //our sqlite driver don't have a real error number here and is not assignable :(
{
SqliteDatabase.HandleDiskFullException((SqliteException)ex);
}
else
{
throw new Exception("SQL: " + cmd.CommandText, ex);
}
}
}
}
else{
SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
using (SqliteCommand cmd = new SqliteCommand()){
cmd.Connection = cn;
cmd.CommandType = CommandType.Text;
cmd.CommandText = @"UPDATE [action_card] SET [channel_type]=@val1,[copyright]=@val2,[emotion]=@val3,[energy_cost]=@val4,[min_level]=@val5,[section]=@val6,[skill]=@val7,[skill_points]=@val8,[skill2]=@val9,[skill2_points]=@val10,[target_age]=@val11,[target_gender]=@val12,[target_style]=@val13,[target_tone]=@val14,[title]=@val15 WHERE id=@val16";
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Channel_type) ? new SqliteParameter("@val1", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64){Value = _channel_type});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Copyright) ? new SqliteParameter("@val2", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64){Value = _copyright});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Emotion) ? new SqliteParameter("@val3", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64){Value = _emotion});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Energy_cost) ? new SqliteParameter("@val4", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64){Value = _energy_cost});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Min_level) ? new SqliteParameter("@val5", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64){Value = _min_level});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Section) ? new SqliteParameter("@val6", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64){Value = _section});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill) ? new SqliteParameter("@val7", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64){Value = _skill});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill_points) ? new SqliteParameter("@val8", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64){Value = _skill_points});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2) ? new SqliteParameter("@val9", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64){Value = _skill2});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2_points) ? new SqliteParameter("@val10", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64){Value = _skill2_points});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_age) ? new SqliteParameter("@val11", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64){Value = _target_age});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_gender) ? new SqliteParameter("@val12", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64){Value = _target_gender});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_style) ? new SqliteParameter("@val13", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64){Value = _target_style});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_tone) ? new SqliteParameter("@val14", System.Data.DbType.Int64){Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Int64){Value = _target_tone});
cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Title) ? new SqliteParameter("@val15", System.Data.DbType.String){Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.String){Value = _title});
cmd.Parameters.AddWithValue("@val16", _oldPrimaryKeyValue);
if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual()) 
throw new DAO.OutOfSyncException("action_card: " +
"Row is out of sync with database! " +
"Changes not written to database!");
try {
cmd.ExecuteNonQuery();
_oldPrimaryKeyValue = _id;
_isUpdate = true;
_isDirty = false;
if (_concurrency != ConcurrencyOptions.Ignore)
{
_concurrencyArray = GetSerializedObject(this);
}
} 
catch (Exception ex)
{
if (ex.Message.Contains("is full")) //our sqlite driver don't have a real error number here and is not assignable :(
{
SqliteDatabase.HandleDiskFullException((SqliteException)ex);
}
else
{
throw new Exception("SQL: " + cmd.CommandText, ex);
}
}
}
}
}

/// <summary>
/// Returns all rows of the action_card table.
/// </summary>
/// <return>System.Data.DataTable</return>
static internal DataTable GetAll()
{
string sql = "SELECT * FROM [action_card]";
return GetBySqlStatement(sql);
}
	
/// <summary>
/// This allows a User to execute a filled in SQL select statement directly.
/// <p>Example SQL: select * from Action_card where name = '{0}'</p>
/// <p>Would return a System.Data.DataTable with the records</p>
/// </summary>
/// <return>System.Data.DataTable</return>
static internal DataTable GetBySqlStatement(string sql, params object[] sqlParams)
{
int i = 0;
int counter = 1;
Dictionary<string, string> replacementParameters = new Dictionary<string, string>();
foreach (object param in sqlParams)
{
if (param is string)
{
sql = sql.Replace("'{" + i + "}'", "@val" + counter);
sql = sql.Replace("{" + i + "}", "@val" + counter);
replacementParameters.Add("@val" + counter, (string)param);
counter++;
}
else
{
sql = sql.Replace("{" + i + "}", Convert.ToString(param, System.Globalization.CultureInfo.InvariantCulture));
}
i++;
}
SqliteConnection cn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
using (SqliteCommand cmd = new SqliteCommand())
{
cmd.Connection = cn;
cmd.CommandType = CommandType.Text;
cmd.CommandText = sql;
foreach (KeyValuePair<string, string> pair in replacementParameters)
{
cmd.Parameters.AddWithValue(pair.Key, pair.Value);
}
try
{
using (SqliteDataAdapter da = new SqliteDataAdapter())
{
using (DataSet ds = new DataSet())
{
da.SelectCommand = cmd;
da.Fill(ds);
if (ds.Tables.Count > 0)
return ds.Tables[0];
}
}
}
catch (Exception ex)
{
throw new Exception("SQL: " + cmd.CommandText, ex);
}
}
return null;
}

private byte[] GetSerializedObject(Action_card cls)
{
byte[] val0 = ObjectToByteArray(cls.Id);
byte[] val1 = ObjectToByteArray(cls.Title);
byte[] val2 = ObjectToByteArray(cls.Channel_type);
byte[] val3 = ObjectToByteArray(cls.Section);
byte[] val4 = ObjectToByteArray(cls.Target_age);
byte[] val5 = ObjectToByteArray(cls.Target_gender);
byte[] val6 = ObjectToByteArray(cls.Target_tone);
byte[] val7 = ObjectToByteArray(cls.Target_style);
byte[] val8 = ObjectToByteArray(cls.Skill);
byte[] val9 = ObjectToByteArray(cls.Skill_points);
byte[] val10 = ObjectToByteArray(cls.Skill2);
byte[] val11 = ObjectToByteArray(cls.Skill2_points);
byte[] val12 = ObjectToByteArray(cls.Energy_cost);
byte[] val13 = ObjectToByteArray(cls.Min_level);
byte[] val14 = ObjectToByteArray(cls.Copyright);
byte[] val15 = ObjectToByteArray(cls.Emotion);
byte[] result = new byte[val0.Length + val1.Length + val2.Length 
+ val3.Length + val4.Length + val5.Length + val6.Length 
+ val7.Length + val8.Length + val9.Length + val10.Length 
+ val11.Length + val12.Length + val13.Length + val14.Length 
+ val15.Length];
System.Array.Copy(val0, 0, result, 0, val0.Length);
System.Array.Copy(val1, 0, result, 0 + val0.Length, val1.Length);
System.Array.Copy(val2, 0, result, 0 + val0.Length + val1.Length, val2.Length);
System.Array.Copy(val3, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length, val3.Length);
System.Array.Copy(val4, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length, val4.Length);
System.Array.Copy(val5, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length, val5.Length);
System.Array.Copy(val6, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length, val6.Length);
System.Array.Copy(val7, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length, val7.Length);
System.Array.Copy(val8, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length, val8.Length);
System.Array.Copy(val9, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length, val9.Length);
System.Array.Copy(val10, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length + val9.Length, val10.Length);
System.Array.Copy(val11, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length + val9.Length + val10.Length, val11.Length);
System.Array.Copy(val12, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length + val9.Length + val10.Length 
+ val11.Length, val12.Length);
System.Array.Copy(val13, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length + val9.Length + val10.Length 
+ val11.Length + val12.Length, val13.Length);
System.Array.Copy(val14, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length + val9.Length + val10.Length 
+ val11.Length + val12.Length + val13.Length, val14.Length);
System.Array.Copy(val15, 0, result, 0 + val0.Length + val1.Length 
+ val2.Length + val3.Length + val4.Length 
+ val5.Length + val6.Length + val7.Length 
+ val8.Length + val9.Length + val10.Length 
+ val11.Length + val12.Length + val13.Length 
+ val14.Length, val15.Length);
return result;
}
/// <summary>
/// This checks if the row is out of sync with the database.
/// </summary>
protected bool IsDataEqual() {
DAO.Action_card temp = new DAO.Action_card(this.Id);
byte[] val0 = _concurrencyArray;
byte[] val1 = GetSerializedObject(temp);
if (val0.Length != val1.Length) return false;
for (int i = 0; i < val0.Length; i++) {
if (val0[i]!=val1[i]) return false;
}
return true;
}
private byte[] ObjectToByteArray(Object obj) {
if(obj == null)
return new byte[0];

if (obj is long)
return BitConverter.GetBytes((long)obj);
byte[] text = Encoding.UTF8.GetBytes(obj.ToString());
byte[] result = new byte[text.Length + 4];
System.Array.Copy(BitConverter.GetBytes(text.Length), 0, result, 0, 4);
System.Array.Copy(text, 0, result, 4, text.Length);
return result;
}
}
}
