-- Trigger_Insert_ChungTu: queues each new voucher in SynInfo for every store that does not own
-- this database (Store.Owner not true), so the synchroniser can carry it over. The program may
-- later replace it with ALTER TRIGGER. Rows written by the synchroniser itself are not queued.
CREATE TRIGGER [dbo].[Trigger_Insert_ChungTu]
ON [dbo].[ChungTu]
FOR INSERT
AS
IF (SYSTEM_USER <> 'synchronizer')
BEGIN
    INSERT INTO SynInfo([StoreID], [TableName], [RecordID], [ChangeType])
    SELECT S.StoreID, 'ChungTu', I.ChungTuID, 1
    FROM inserted I CROSS JOIN Store S
    WHERE S.[Owner] = 0 OR S.[Owner] IS NULL
END
GO
