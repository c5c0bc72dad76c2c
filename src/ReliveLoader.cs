/*
 * Serializable container of ReliveVo rows.
 */
using System;

[Serializable()]
public class ReliveLoader
{
    public ReliveVo[] relive;
}
