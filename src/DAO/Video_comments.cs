using System;
using System.Data;
using System.Collections.Generic;

namespace DAO
{
  ///<summary>
  /// Strongly-typed collection for the Video_comment class.
  ///</summary>
  [Serializable]
  public class Video_comments : System.Collections.Generic.List<Video_comment> 
  {
    readonly Video_comment.ConcurrencyOptions _concurrency;

    public Video_comments(Video_comment.ConcurrencyOptions concurrency)
    {
      _concurrency = concurrency;
    }

    public Video_comments()
    {
      _concurrency = Video_comment.ConcurrencyOptions.Ignore;
    }

    /// <summary>
    /// Loads this collection from the supplied data rows.
    /// </summary>
    /// <param name="dataRows">Data rows.</param>
    protected void Load(DataRowCollection dataRows) {
      this.Clear();
      foreach(DataRow row in dataRows) {
        this.Add(new Video_comment(row, _concurrency));
      }
    }
    
    /// <summary>
    /// Loads the result of a SQL statement into this strongly-typed collection.
    /// </summary>
    /// <param name="sql">SQL statement.</param>
    /// <param name="sqlParams">Statement parameters.</param>
    public void GetBySqlStatement(string sql, params object[] sqlParams) {
      var dt = DAOData.Video_comment.GetBySqlStatement(sql, sqlParams);

      if (dt != null)
        this.Load(dt.Rows);
    }
    
    /// <summary>
    /// Performs a query on the Video_comment Table and sets this collection's list of rows
    /// according to the Query's output.
    /// </summary>
    public void GetAll() {
      var dt = DAOData.Video_comment.GetAll();

      if (dt != null)
        this.Load(dt.Rows);
    }
  }
}
